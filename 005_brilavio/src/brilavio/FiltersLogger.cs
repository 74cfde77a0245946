/*
 * Decides whether a device record is shown under the chosen list filters, and opens the filter
 * dialog. CheckLoggerOnFilter runs its checks in this order: the connected-item restriction, then
 * device-type keys that hide a kind of device when they are absent, then status keys that demand a
 * state when they are present, and last a text search that accepts on the first matching field.
 * The firmware-version key reads the search string as a comparison through
 * CheckConditionalOnFilter.
 */
using brilavio.Controls.RegSettings;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace brilavio
{
	public class FiltersLogger
	{
		public enum FiltersKey
		{
			NameLogger,
			IdLogger,
			DescLogger,
			GroupLogger,
			SoftVersionLogger,
			LoggerType,
			ModemType,
			StatusCfgOk,
			StatusCfgChanged,
			StatusCfgSended,
			TemplateLoggerType,
			TemplateModemType
		}

		private static Form_Filter mFilterForm = null;
		/// <summary>
		/// These are the text-search keys; if none is selected, a record that passes the type and
		/// status checks is accepted without a text match.
		/// </summary>
		private static List<FiltersLogger.FiltersKey> StrKeyFilters = new List<FiltersKey>() { FiltersKey.NameLogger, FiltersKey.IdLogger, FiltersKey.DescLogger, FiltersKey.SoftVersionLogger, FiltersKey.GroupLogger };

		/// <summary>
		/// This is tested on the string after Regex.Escape, which turns each space into a backslash
		/// and a space, hence the (\\\s)* groups; a typed "&gt;= 12" arrives as "&gt;=\ 12".
		/// </summary>
		private const string regexCond = @"^(\\\s)*(<|>|=|>=|<=|!=)(\\\s)*([0-9])+\s*$";
		private const string regexDigit = @"([0-9])+";

		public static bool CheckLoggerOnFilter(Registrator Rg, List<FiltersKey> filtersLogger, bool showGroups, string regFilter, RegistratorListViewItem connectedItem)
		{
			// A template must share the first five characters of its uid with the connected item
			// and pass RgConfig.IsEqualsHH; any other record needs the same uid.
			if (connectedItem != null)
			{
				if (Rg.TemplateItem)
				{
					string str = connectedItem.Rg.mPassport.uid.Substring(0, 5);
					if (!Rg.mPassport.uid.Substring(0, 5).Equals(str) || !RgConfig.IsEqualsHH(connectedItem.Rg.mPassport.uid, Rg.mPassport.uid))
						return false;
				}
				else
				{
					if (!Rg.mPassport.uid.Equals(connectedItem.Rg.mPassport.uid))
						return false;
				}
			}
			try
			{
				// Type keys act by absence: without LoggerType plain non-modem devices are
				// dropped, and without ModemType plain modems are dropped; templates are left to
				// the two template keys below.
				if (!filtersLogger.Contains(FiltersKey.LoggerType))
				{
					if (!(Rg.cfgTemplateParams?.IsRemoteCfgTemplate ?? false))
					{
						if (!Rg.TemplateItem)
						{
							if (!RgConfig.IsModem(Rg.mPassport.uid))
								return false;
						}
					}
				}

				if (!filtersLogger.Contains(FiltersKey.ModemType))
				{
					if (!(Rg.cfgTemplateParams?.IsRemoteCfgTemplate ?? false))
					{
						if (!Rg.TemplateItem)
						{
							if (RgConfig.IsModem(Rg.mPassport.uid))
								return false;
						}
					}
				}

				if (!filtersLogger.Contains(FiltersKey.TemplateLoggerType))
				{
					if (Rg.cfgTemplateParams?.IsRemoteCfgTemplate ?? false)
					{
						if (!Rg.cfgTemplateParams.IsModem)
							return false;
					}
					else if (Rg.TemplateItem && !RgConfig.IsModem(Rg.mPassport.uid))
						return false;
				}

				if (!filtersLogger.Contains(FiltersKey.TemplateModemType))
				{
					if (Rg.cfgTemplateParams?.IsRemoteCfgTemplate ?? false)
					{
						if (Rg.cfgTemplateParams.IsModem)
							return false;
					}
					else if (Rg.TemplateItem && RgConfig.IsModem(Rg.mPassport.uid))
						return false;
				}

				// All selected status keys must hold at once, so StatusCfgOk together with either
				// of the other status keys lets nothing through.
				if (filtersLogger.Contains(FiltersKey.StatusCfgOk))
				{
					if (!Rg.IsSynch)
						return false;
				}

				if (filtersLogger.Contains(FiltersKey.StatusCfgChanged))
				{
					if (Rg.IsSynch || Rg.SendedCfg)
						return false;
				}

				if (filtersLogger.Contains(FiltersKey.StatusCfgSended))
				{
					if (Rg.IsSynch || !Rg.SendedCfg)
						return false;
				}

				// Escaping turns the search into a literal, case-insensitive substring test, and
				// an empty string matches any non-null field.
				var regF = Regex.Escape(regFilter);

				if (filtersLogger.Contains(FiltersKey.NameLogger) && Rg.mPassport.name != null && Regex.IsMatch(Rg.mPassport.name, regF, RegexOptions.IgnoreCase))
					return true;

				if (filtersLogger.Contains(FiltersKey.GroupLogger) & showGroups && Rg.mPassport.group != null && Regex.IsMatch(Rg.mPassport.group, regF, RegexOptions.IgnoreCase))
					return true;

				if (filtersLogger.Contains(FiltersKey.IdLogger) && Rg.mPassport.uid != null && Regex.IsMatch(Rg.mPassport.uid, regF, RegexOptions.IgnoreCase))
					return true;

				if (filtersLogger.Contains(FiltersKey.DescLogger) && Rg.mPassport.depiction != null && Regex.IsMatch(Rg.mPassport.depiction, regF, RegexOptions.IgnoreCase))
					return true;

				if (filtersLogger.Contains(FiltersKey.SoftVersionLogger))
				{
					byte ss_fw = GlobalParam.GetActual_ss_fw(Rg.IdScfg);
					if (CheckConditionalOnFilter(regF, ss_fw))
						return true;

				}

				if (!filtersLogger.Any(x => StrKeyFilters.Contains(x)))
					return true;
			}
			catch (System.Exception) { }
			return false;
		}

		/// <summary>
		/// A blank filter passes; otherwise the string must fit regexCond and its first run of
		/// digits is the operand, so "&gt;=\ 12" against 15 gives true.
		/// </summary>
		private static bool CheckConditionalOnFilter(string mRegFilter, byte ss_fw)
		{
			if (string.IsNullOrWhiteSpace(mRegFilter))
				return true;

			if (!Regex.IsMatch(mRegFilter, regexCond, RegexOptions.IgnoreCase))
				return false;

			MatchCollection match = Regex.Matches(mRegFilter, regexDigit);

			if (match.Count < 1)
				return false;

			if (!int.TryParse(match[0].Value, out int numberCond))
				return false;

			// Two-character operators are tested first because ">=" also contains ">"; when no
			// other operator is found, the operator is "=".
			if (mRegFilter.Contains(">="))
				return ss_fw >= numberCond;
			else if (mRegFilter.Contains("<="))
				return ss_fw <= numberCond;
			else if (mRegFilter.Contains("!="))
				return ss_fw != numberCond;
			else if (mRegFilter.Contains(">"))
				return ss_fw > numberCond;
			else if (mRegFilter.Contains("<"))
				return ss_fw < numberCond;
			else
				return ss_fw == numberCond;
		}

		public static DialogResult FilterInvoke(List<FiltersKey> filtersLogger, FiltersTypeDevice filtersTypeDevice)
		{
			// Only one filter form can be open at a time: a second call returns Cancel, and the
			// FormClosed handler clears the field.
			if (mFilterForm != null)
				return DialogResult.Cancel;

			mFilterForm = new Form_Filter(filtersLogger, filtersTypeDevice);
			mFilterForm.FormClosed += (_s, _e) => { mFilterForm = null; };
			return mFilterForm.ShowDialog();
		}
	}
}
