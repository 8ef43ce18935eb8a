/*
 * Lists the slots from SerialConfig.json and runs repeated firmware updates on the checked slots,
 * one slot after another, alternating the up and down images through FrmFwUpdate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NLog;
using System.IO;
using Newtonsoft.Json;
using Jaltelio.Common.Hardware.Interfaces.Ports.PortCore;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.Applications;
using System.Threading;

namespace Jaltelio.Common.Ui.GenesisToolBox
{
	public partial class FrmMultiUpdate : Form
	{
		public FrmMultiUpdate()
		{
			InitializeComponent();

			var confFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Genesis", "SerialConfig.json");

			// Without the config file the form cannot be built.
			if (!File.Exists(confFile))
				throw new ApplicationException("Configuration file " + confFile + " not found ");

			var portConfigs = JsonConvert.DeserializeObject<SlotConfig[]>(File.ReadAllText(confFile));
			clbMeters.Items.Clear();
			foreach (var config in portConfigs)
			{
				clbMeters.Items.Add(config.Slot);
			}
		}

		private void FrmMultiUpdate_Load(object sender, EventArgs e)
		{

		}

		private void btnStart_Click(object sender, EventArgs e)
		{
			var checks = from object item in clbMeters.Items
						 where clbMeters.CheckedItems.Contains(item)
						 select item;

			int rep = (int)nudRep.Value;
			foreach (var checkedItem in checks)
			{
				// Items that are not boxed ints are skipped.
				if (checkedItem is int)
				{
					var slot = (int)checkedItem;
					RunTest(slot, rep, txtUpBin.Text, txtUpInfo.Text, txtDownBin.Text, txtDownInfo.Text);
				}
			}
		}

		/// <summary>
		/// The direction flips only after a successful Prepare, so a failed attempt repeats the
		/// same image; with rep 4 and no failures the order is up, down, up, down.
		/// </summary>
		public void RunTest(int slot, int rep, string UPBin, string UpInfo, string DownBin, string DownInfo, int retry = 4, int wait = 250)
		{
			bool up = true;
			for (int i = 0; i < rep; i++)
			{
				using (var fwUpdate = new FrmFwUpdate())
				{
					fwUpdate.Show();

					bool wasPrepared = false;
					// Cleared so the wait below ends only on a message from this attempt.
					fwUpdate.LastMsgEvent = null;

					if (up)
						wasPrepared = fwUpdate.Prepare(slot, UPBin, UpInfo);
					else
						wasPrepared = fwUpdate.Prepare(slot, DownBin, DownInfo);

					if (wasPrepared)
					{
						while (fwUpdate.LastMsgEvent == null)
							Thread.Sleep(500);

						var lastLine = fwUpdate.LastMsgEvent.Caption;
					}

					if (wasPrepared)
						up = !up;
				}
			}
		}
	}
}
