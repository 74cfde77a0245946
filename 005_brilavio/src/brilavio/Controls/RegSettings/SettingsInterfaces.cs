/*
 * Defines the contracts between settings panels. The Config interfaces raise events when the user
 * changes a value, and the matching Update interfaces take values pushed in from outside.
 * CollapsePanel reports when it is folded or unfolded. VerifyConfigInterface loads a logger's
 * configuration into the UI, checks it and writes it back.
 */
using System;

namespace brilavio.Controls.RegSettings
{
    interface AngConfigInterface
    {
        event Action<int> AngDelayChanged;
    }

    interface AngUpdateInterface
    {
        void UpdateAngDelay(int angDelay);
    }

    interface CfgVersionInterface
    {
        void UpdateCfgVersion(int version);
    }

    interface ChannelConfigInterface
    {
        void UpdateChannelName(int connector, string channelName);
        /// <summary>
        /// Gives the connector number and the new channel name.
        /// </summary>
        event Action<int, string> ChannelNameChanged;
    }

    interface CollapsePanel
    {
        bool Collapsed { get; set; }
        event EventHandler<EventArgs> CollapseChanged;
    }

    interface ConnectionConfigInterface
    {
        event Action<int> ChnlTypeChanged;
    }

    interface ConnectionUpdateInterface
    {
        void UpdateChnlType(int value);
    }

    /// <summary>
    /// All (0) means no filter by device kind.
    /// </summary>
    public enum FiltersTypeDevice
    {
        All = 0,
        LoggerType,
        ModemType,
    }

    interface VerifyConfigInterface
    {
        string ValidatingError { get; }

        void Preload(Registrator rg, RgConfig rgCfg);
        void RefreshTemplateUI();
        /// <summary>
        /// Returns whether the template passed the checks; the error text comes back in
        /// validatingError.
        /// </summary>
        bool VerifyAndSetTemplateToLogger(RemoteCfgTemplateParams cfgTemplateParams, string uin, int ss, RgConfig templateCfg, RgConfig rgCfg, out string validatingError);
        void FillUI(Registrator rg, RgConfig rgCfg);
        /// <summary>
        /// rgCfg is passed by ref, so an implementation can replace the caller's config object as
        /// well as change it. isSaving tells a save apart from other checks.
        /// </summary>
        bool VerifyAndSet(ref RgConfig rgCfg, int ss, bool isSaving);
    }
}
