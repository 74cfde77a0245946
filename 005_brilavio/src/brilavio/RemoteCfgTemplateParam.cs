/*
 * Holds a remote-configuration template's parameters keyed by string, each tagged with a State:
 * Set adds new entries as Auto, and a Click toggles entries between UserAdd and UserRemove. UI
 * labels call ChangeState, which updates Params and restyles the label to show whether the entry
 * is active. SaveTemplate stores the template's JSON in the database unless both its checksum and
 * its name are unchanged.
 */
using brilavio.Controls.RegSettings;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Util;

namespace brilavio
{
	[Serializable]
	public class RemoteCfgTemplateParam
	{
		public int Index { get; set; }
		
		public string StrName { get; set; }
		public string StrValue { get; set; }
		public string Value { get; set; }
		public TypeUserChangeState State { get; set; }
	}

	[Serializable]
	public class RemoteCfgTemplateParams
	{
		public static string ConfigDirectoryPath = Path.Combine(GlobalParam.ExePath, "templates");

		public enum TypeChangeState
		{
			Click,
			Set,
			Remove,
			SystemRemove,
			SetColor
		}

		/// <summary>
		/// Name and HashCodeLast are kept out of both binary and JSON serialization, so they do not
		/// affect the checksum in GetHashCode.
		/// </summary>
		[NonSerialized]
		[JsonIgnore]
		public string Name;

		[NonSerialized]
		[JsonIgnore]
		public int HashCodeLast;

		public Dictionary<string, RemoteCfgTemplateParam> Params;

		public bool IsRemoteCfgTemplate { get; set; }
		public bool IsModem { get; set; }
		public List<string> SelectedRg { get; set; }

		/// <summary>
		/// With type None, Params and SelectedRg stay null and IsModem stays false, so the
		/// key-based methods must not be called on such an instance.
		/// </summary>
		public RemoteCfgTemplateParams(RemoteCfgTemplateTypeDevice cfgTemplate)
		{
			IsRemoteCfgTemplate = cfgTemplate != RemoteCfgTemplateTypeDevice.None;
			if (IsRemoteCfgTemplate)
			{
				Params = new Dictionary<string, RemoteCfgTemplateParam>();
				SelectedRg = new List<string>();
				IsModem = cfgTemplate == RemoteCfgTemplateTypeDevice.Modem;
			}
		}

		/// <summary>
		/// The sender must be a Label; an active entry (Auto or UserAdd) gets the selected-label
		/// style, and anything else gets a transparent, borderless look.
		/// </summary>
		private void SetStateColor(object sender, string key)
		{
			if (sender == null)
				return;

			if (Params.ContainsKey(key) && (Params[key].State == TypeUserChangeState.Auto || Params[key].State == TypeUserChangeState.UserAdd))
			{
				ObjectStyle cs = Settings.GetObjectStyle(ObjectStyleEnum.template_selected_label);
				((Label)sender).BackColor = cs.BackColor;
				((Label)sender).ForeColor = cs.FontColor;
				((Label)sender).BorderStyle = BorderStyle.FixedSingle;
			}
			else
			{
				((Label)sender).BackColor = System.Drawing.Color.Transparent;
				((Label)sender).ForeColor = System.Drawing.SystemColors.ControlText;
				((Label)sender).BorderStyle = BorderStyle.None;
			}
		}

		/// <summary>
		/// Returns null both for unknown keys and for entries marked UserRemove.
		/// </summary>
		public string GetValue(string key)
		{
			if (Params.ContainsKey(key))
			{
				if (Params[key].State == TypeUserChangeState.Auto || Params[key].State == TypeUserChangeState.UserAdd)
					return Params[key].Value;
			}
			return null;
		}

		public string GetStrValue(string key)
		{
			if (Params.ContainsKey(key))
			{
				if (Params[key].State == TypeUserChangeState.Auto || Params[key].State == TypeUserChangeState.UserAdd)
					return Params[key].StrValue;
			}
			return null;
		}

		/// <summary>
		/// An empty key does nothing; SetColor matches no case and only restyles the label.
		/// </summary>
		public void ChangeState(object sender, string key, RemoteCfgTemplateParam value, TypeChangeState type)
		{
			if (string.IsNullOrEmpty(key))
				return;

			switch (type)
			{
				case TypeChangeState.Click:
					ClickChangeState(key, value);
					break;
				case TypeChangeState.Set:
					SetState(key, value);
					break;
				case TypeChangeState.Remove:
					Remove(key, value);
					break;
				case TypeChangeState.SystemRemove:
					SystemRemove(key);
					break;
			}

			SetStateColor(sender, key);
		}

		/// <summary>
		/// An active entry becomes UserRemove but stays in Params with the new values, so a second
		/// click restores it as UserAdd; an unknown key is added as UserAdd and stores the passed
		/// object itself.
		/// </summary>
		private void ClickChangeState(string key, RemoteCfgTemplateParam value)
		{
			if (Params.ContainsKey(key))
			{
				if (Params[key].State == TypeUserChangeState.Auto || Params[key].State == TypeUserChangeState.UserAdd)
				{
					Params[key].State = TypeUserChangeState.UserRemove;
					Params[key].StrValue = value.StrValue;
					Params[key].Value = value.Value;
				}
				else
				{
					Params[key].State = TypeUserChangeState.UserAdd;
					Params[key].StrValue = value.StrValue;
					Params[key].Value = value.Value;
					Params[key].StrName = value.StrName;
				}
			}
			else
			{
				value.State = TypeUserChangeState.UserAdd;
				Params.Add(key, value);
			}
		}

		/// <summary>
		/// New keys enter as Auto; for existing ones only the values are refreshed and the state is
		/// kept, so a user's removal survives a later Set.
		/// </summary>
		private void SetState(string key, RemoteCfgTemplateParam value)
		{
			if (!Params.ContainsKey(key))
			{
				value.State = TypeUserChangeState.Auto;
				Params.Add(key, value);
			}
			else
			{
				if (!Params[key].StrValue.Equals(value.StrValue))
				{
					Params[key].StrValue = value.StrValue;
					Params[key].Value = value.Value;
				}
			}
		}

		/// <summary>
		/// Auto entries are deleted, while user-made ones stay and only take the new values;
		/// SystemRemove below deletes an entry whatever its state.
		/// </summary>
		private void Remove(string key, RemoteCfgTemplateParam value)
		{
			if (Params.ContainsKey(key))
			{
				if (Params[key].State == TypeUserChangeState.Auto)
				{
					Params.Remove(key);
				}
				else if (!Params[key].StrValue.Equals(value.StrValue))
				{
					Params[key].StrValue = value.StrValue;
					Params[key].Value = value.Value;
				}
			}
		}

		private void SystemRemove(string key)
		{
			if (Params.ContainsKey(key))
			{
				Params.Remove(key);
			}
		}

		public static bool SaveTemplate(Registrator rg)
		{
			// An unchanged checksum and name mean there is nothing to save, which is reported as
			// success.
			int currentHashCodeTemplate = rg.cfgTemplateParams.GetHashCode();
			if (rg.cfgTemplateParams.HashCodeLast == currentHashCodeTemplate && rg.mPassport.name.Equals(rg.cfgTemplateParams.Name))
				return true;

			try
			{
				// Before serializing, Auto entries become UserAdd and UserRemove entries are
				// dropped, so the stored template holds only active entries.
				rg.cfgTemplateParams.FixedParams();
				string jsonTemplate = Serializer.SerializeValue(rg.cfgTemplateParams);
				Singleton<DataBaseOperator>.Instance.SaveRemoteCfgTemplate(rg.mPassport.name, rg.mPassport.group, jsonTemplate);
				return true;
			}
			catch (Exception e)
			{
				FormMessageBox.Show("Error: " + e.Message);
			}
			return false;
		}

		private void FixedParams()
		{
			List<string> userAdd = Params.Where(x => x.Value.State == TypeUserChangeState.Auto).Select(x => x.Key).ToList();
			foreach (string key in userAdd)
			{
				RemoteCfgTemplateParam value = Params[key];
				value.State = TypeUserChangeState.UserAdd;
				Params[key] = value;
			}

			List<string> userRemove = Params.Where(x => x.Value.State == TypeUserChangeState.UserRemove).Select(x => x.Key).ToList();
			foreach (string key in userRemove)
			{
				Params.Remove(key);
			}
		}

		/// <summary>
		/// Unlike GetValue, this counts every state except UserRemove as active.
		/// </summary>
		public bool IsActive(string key)
		{
			if (!Params.ContainsKey(key))
				return false;

			return Params[key].State != TypeUserChangeState.UserRemove;
		}

		public override int GetHashCode()
		{
			// As a side effect, this reorders Params by Index, so the checksum does not depend on
			// insertion order; it then takes a CRC32 of the UTF-8 JSON of the whole object.
			Params = Params.OrderBy(x => x.Value.Index).ToDictionary(x => x.Key, x => x.Value);
			using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(this))))
			{
				ms.Seek(0L, SeekOrigin.Begin);
				return (int)Util.Crypt.CRC32._EDB88320.compute(ulong.MaxValue, ms);
			}
		}
	}
}
