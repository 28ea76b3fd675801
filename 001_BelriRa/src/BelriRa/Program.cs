/*
 * Starts the desktop client: it loads settings and skins, checks the license, reads test mode from
 * whether a file exists and refuses a second running instance outside test mode. It then loops
 * through login and the main form, so closing the main form returns to login unless ExitApp is
 * set. An error in the loop is logged and shown, and the program then ends.
 */
using DevExpress.UserSkins;
using DevExpress.XtraEditors;
using NordaRo.Helpers;
using BelriRa;
using BelriRa.Managers;
using BelriRa.Views;
using sRv2XK0MVyWrZRmVIOn;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace BelriRa {
	[LicenseProvider(typeof(txRZ4b0fpYMP8kbJhG4))]
	internal static class Program {
		[STAThread, MethodImpl(MethodImplOptions.NoInlining)]
		private static void Main() {
			WindowsFormsSettings.LoadApplicationSettings();
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(true);
			LicenseManager.Validate(typeof(Program));
			SYtxI70AoHUwMjp0EmY.XXTQFb0IK8ljZ3tfyDs.VbjPR1azf956s();
			BonusSkins.Register();
			try {
				// Any error while checking leaves IsTestMode unchanged.
				AppStateManager.IsTestMode = File.Exists(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(45966));
			} catch {
			}
			Process currentProcess = Process.GetCurrentProcess();
			// The list of processes by name includes this one, so a count above one means another
			// copy is running.
			if (!AppStateManager.IsTestMode && Process.GetProcessesByName(currentProcess.ProcessName).Length > 1) {
				MessageBox.Show(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(45992), PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(24676));
				Application.Exit();
				return;
			}
			try {
				// A palette failure is reported, but startup goes on.
				AppSkinManager.RestorePalette();
			} catch (Exception ex) {
				ex.WriteErrorToFile();
				ex.ShowError();
			}
			try {
				do {
					try {
						// Checked again on each pass, so the file's presence is read anew before
						// every login.
						AppStateManager.IsTestMode = File.Exists(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(45966));
					} catch {
					}
					Managers.API.ApiManager.ResetInstance();
					AppStateManager.ResetUser();
					LoginForm loginForm = new LoginForm();
					// Cancelling the login ends the loop and the program.
					if (((Form)loginForm).ShowDialog() != DialogResult.OK) {
						break;
					}
					AppConfigManager.Init();
					UserPermisionManager.Init();
					Application.Run((Form)new MainForm());
					// Runs after the main form closes, before the next login or exit.
					GC.Collect();
				} while (!AppStateManager.ExitApp);
			} catch (Exception ex2) {
				ex2.WriteErrorToFile();
				ex2.ShowError();
			}
		}
	}
}
