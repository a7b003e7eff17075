/*
 * Holds the scanner geometry (views, positions, angular range, millimetre range, FWHM and
 * diameter) as either a fixed machine preset or custom values. The constructor reads the
 * user-scoped Properties.Settings; presets come from LoadStandardSettings, and Save writes the
 * numeric values back only for Custom. ParseExternal overlays values parsed from a string, keeping
 * a backup copy the first time. MakeInternal restores that backup, while MakeEditable keeps the
 * parsed values and makes them saveable. MakeValid falls back to the Prototype preset whenever any
 * nullable value is missing.
 */
using System;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using ComputeEdgeReadings.Properties;
using ImgUtils;

namespace ComputeEdgeReadings {
	internal class Settings: ICloneable {
		public const int Version = 1;

		//---- Properties ------------------------------------------------------
		public Machine CT_Machine { get; private set; }
		public int Views { get; private set; }
		public int Positions { get; private set; }
		public double? DegreesRange { get; private set; }
		public double? mmRange { get; private set; }
		public double? mmFWHM { get; private set; }
		public double? mmDiameter { get; private set; }
		public bool Updated { get; private set; }
		/// <summary>
		/// FWHM as a fraction of the radius, e.g. Prototype 2.0 / (240 / 2) = 0.0167; the nullable
		/// casts here and in mmRadius throw if a value is null.
		/// </summary>
		public double UnitCircleFWHM { get { return (double) mmFWHM / mmRadius; } }
		public double mmRadius { get { return (double) mmDiameter / 2; } }
		public bool External { get; private set; }
		/// <summary>
		/// Snapshot of the internal state, taken by ParseExternal before the first external overlay
		/// and read back by MakeInternal.
		/// </summary>
		private Settings backup;

		//---- Constructor -----------------------------------------------------
		public Settings() {
			// The stored int maps onto the Machine enum order, so the default "1" selects
			// Prototype and 0 is Custom.
			CT_Machine = (Machine)ComputeEdgeReadings.Properties.Settings.Default.machine;
			External = false;
			if(CT_Machine == Machine.Custom) {
				Views = ComputeEdgeReadings.Properties.Settings.Default.views;
				Positions = ComputeEdgeReadings.Properties.Settings.Default.positions;
				DegreesRange = ComputeEdgeReadings.Properties.Settings.Default.degreesRange;
				mmRange = ComputeEdgeReadings.Properties.Settings.Default.mmRange;
				mmFWHM = ComputeEdgeReadings.Properties.Settings.Default.FWHM;
				mmDiameter = ComputeEdgeReadings.Properties.Settings.Default.diameter;

			} else {
				LoadStandardSettings();
			}
		}

		/// <summary>
		/// Updated is neither restored nor cleared here.
		/// </summary>
		public void MakeInternal() {
			if(External) {
				CT_Machine = backup.CT_Machine;
				Views = backup.Views;
				Positions = backup.Positions;
				DegreesRange = backup.DegreesRange;
				mmRange = backup.mmRange;
				mmFWHM = backup.mmFWHM;
				mmDiameter = backup.mmDiameter;
				External = false;
			} else {
				MakeValid();
			}
		}

		private void MakeValid() {
			if( DegreesRange is null ||
				mmRange is null ||
				mmFWHM is null ||
				mmDiameter is null
			)
				SetMachine(Machine.Prototype); //The default
			}

		/// <summary>
		/// Unlike MakeInternal, this keeps any parsed external values instead of restoring the
		/// backup, so a later Save persists them.
		/// </summary>
		public void MakeEditable() {
			External = false;
			MakeValid();
		}

		public enum Machine { Custom, Prototype, Pearl, E320};

		/// <summary>
		/// External overlays are never persisted. For a preset only the machine index is stored,
		/// because the values come from LoadStandardSettings on the next load.
		/// </summary>
		public void Save() {
			if(External) return;
			ComputeEdgeReadings.Properties.Settings.Default.machine = (int)CT_Machine;
			if(CT_Machine == Machine.Custom) {
				ComputeEdgeReadings.Properties.Settings.Default.views = Views;
				ComputeEdgeReadings.Properties.Settings.Default.positions = Positions;
				ComputeEdgeReadings.Properties.Settings.Default.degreesRange = (double)DegreesRange;
				ComputeEdgeReadings.Properties.Settings.Default.mmRange = (double)mmRange;
				ComputeEdgeReadings.Properties.Settings.Default.FWHM = (double)mmFWHM;
				ComputeEdgeReadings.Properties.Settings.Default.diameter = (double)mmDiameter;
			}
			ComputeEdgeReadings.Properties.Settings.Default.Save();
		}
		//---- ICloneable copy -> C : Clone() ----------------------------------
		public object Clone() {
			// The copy is shallow, so the clone shares the same backup reference.
			return MemberwiseClone();
		}

		//---- LoadStandardSettings : void -> void -----------------------------
		private void LoadStandardSettings() {
			// Machine.Custom has no case, so custom values are left as they are.
			switch(CT_Machine) {
				case Machine.Prototype:
				Views = 180;
				DegreesRange = 180;
				Positions = 160;
				mmRange = 240.0;
				mmFWHM = 2.0;
				mmDiameter = 240.0;
				break;
				case Machine.Pearl:
				Views = 180;
				DegreesRange = 180;
				Positions = 240;
				mmRange = 240.0;
				mmFWHM = 2.0;
				mmDiameter = 240.0;
				break;
				case Machine.E320:
				Views = 540;
				DegreesRange = 180.0;
				Positions = 480;
				mmRange = 320.0;
				mmFWHM = 1.3333;
				mmDiameter = 320.0;
				break;
			}
		}

		//---- SetMachine : string -> void -------------------------------------
		private void SetMachine(String machineName) {
			// Matching ignores case; an unknown name makes Enum.Parse throw.
			Machine machine = (Machine) Enum.Parse(typeof(Machine), machineName, true);
			SetMachine(machine);
		}

		public void SetMachine(Machine machine) {
			// Reselecting the current machine does nothing and reports Updated = false. Switching
			// to Custom keeps the current values as its starting point.
			Updated = CT_Machine != machine;
			if(!Updated) return;
			CT_Machine = machine;
			if(machine != Machine.Custom) LoadStandardSettings();
		}

		public void AdjustCustomSettings() {
			var dialog = new FormSettings(this);
			// Cancel leaves every value untouched.
			if(dialog.ShowDialog() == DialogResult.Cancel) {
				Updated = false;
				dialog.Dispose();
				return;
			}
			// The values are read before Dispose.
			Views = dialog.Views;
			Positions = dialog.Positions;
			DegreesRange = dialog.DegreesRange;
			mmRange = dialog.Range;
			mmFWHM = dialog.FWHM;
			mmDiameter = dialog.Diameter;
			dialog.Dispose();
			Updated = true;
		}

		//---- View theta : int -> double (radians) ----------------------------
		public double ViewTheta(int view) {
			// Maps a view index linearly onto DegreesRange in radians, e.g. view 90 of 180 views
			// over 180° gives π/2.
			return (double) DegreesRange * Math.PI / 180 * ((double) view / Views);
		}

		//---- ParseExternal : String x int x int -> void ----------------------
		public void ParseExternal(String newSettings, int views, int positions) {
			// Input is comma-separated name=value pairs, e.g. "machine=Pearl, mmfwhm=1.5".
			var settings = newSettings.Split(',');
			// Only the first overlay is backed up, so repeated parses still restore the original
			// internal state.
			if(!External) backup = (Settings) Clone();
			// Marked at once, so a setting rejected below leaves the backup to restore and nothing
			// half-set to save.
			External = true;
			Views = views;
			Positions = positions;
			CT_Machine = Machine.Custom;
			// Nulls mark values the string did not supply, so MakeValid can detect them.
			DegreesRange = null;
			mmRange = null;
			mmFWHM = null;
			mmDiameter = null;

			foreach(var setting in settings) {
				// Fragments without '=' are skipped; anything after a second '=' is ignored.
				if(setting.IndexOf('=') < 0) continue;
				var parts = setting.Split('=');
				String name = parts[0].Trim();
				String value = parts[1];
				// Names are trimmed and must be lower case. Entries apply in order, so a "machine"
				// preset overwrites Views, Positions and any range parsed before it, while values
				// listed after it override the preset.
				switch(name) {
					case "version":
					break;
					case "machine":
					SetMachine(value);
					break;
					case "degreesrange":
					DegreesRange = Convert.ToDouble(value, CultureInfo.InvariantCulture);
					break;
					case "mmrange":
					mmRange = Convert.ToDouble(value, CultureInfo.InvariantCulture);
					break;
					case "mmfwhm":
					mmFWHM = Convert.ToDouble(value, CultureInfo.InvariantCulture);
					break;
					case "mmdiameter":
					mmDiameter = Convert.ToDouble(value, CultureInfo.InvariantCulture);
					break;
					default:
					// Values set before the bad entry remain, and the object stays External.
					throw new ImgException(String.Format("Unrecognised category \"{0}\"", name));
				}
			}
		}

		//---- toString -> String ----------------------------------------------
		public override string ToString() {
			var sb = new StringBuilder();
			sb.AppendFormat("Version={0}, Machine={1}", Version, CT_Machine);
			// Presets print only the machine, because their values follow from it.
			if(CT_Machine == Machine.Custom) {
				if(DegreesRange != null) sb.AppendFormat(CultureInfo.InvariantCulture, ", DegreesRange={0}", DegreesRange);
				if(mmRange != null) sb.AppendFormat(CultureInfo.InvariantCulture, ", mmRange={0}", mmRange);
				if(mmFWHM != null) sb.AppendFormat(CultureInfo.InvariantCulture, ", mmFWHM={0}", mmFWHM);
				if(mmDiameter != null) sb.AppendFormat(CultureInfo.InvariantCulture, ", mmDiameter={0}", mmDiameter);
			}
			return sb.ToString();
		}
	}
}
