using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using Shared;

namespace LevelManager
{
	/// <summary>
	/// The start: acts as the host program that opens the module's screens for a logged-in user.
	/// Usage: LevelManager.exe [Document|Task|Part|Project] [login] [level], or a start word of a
	/// form the host opens directly (see HostForm). With a level (as numbered on screen, from 1),
	/// only that level's details open, and the program ends when they close.
	/// </summary>
	public static class Program
	{
		[STAThread]
		public static int Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			Form oHostForm = args.Length > 0 ? HostForm(args) : null;
			if (oHostForm != null)
			{
				Application.Run(oHostForm);
				return 0;
			}

			string sModule = args.Length > 0 ? args[0] : "Document";
			string sLogin = args.Length > 1 ? args[1] : ConfigurationManager.AppSettings["LoginName"];
			int iObj;
			switch (sModule.ToLowerInvariant())
			{
				case "document": iObj = (int)Enumerators.Objects.Document; break;
				case "task": iObj = (int)Enumerators.Objects.Task; break;
				case "part": iObj = (int)Enumerators.Objects.Part; break;
				case "project": iObj = (int)Enumerators.Objects.Project; break;
				default:
					Console.Error.WriteLine("Usage: LevelManager.exe [Document|Task|Part|Project] [login] [level]");
					return 2;
			}

			Tools oTools = CreateTools(sLogin);
			int iLevel = args.Length > 2 ? int.Parse(args[2]) - 1 : -3;
			Application.Run(iLevel == -3 ? new frmLevelManager(ref oTools, ref iObj) : new frmLevelManager(ref oTools, ref iObj, ref iLevel));
			return 0;
		}

		/// <summary>
		/// The forms the host opens directly: TaskGenealogy [login], UICustomizationNew genoKey objType.
		/// </summary>
		private static Form HostForm(string[] args)
		{
			Tools oTools = CreateTools(args.Length > 1 ? args[1] : ConfigurationManager.AppSettings["LoginName"]);
			switch (args[0].ToLowerInvariant())
			{
				case "taskgenealogy": return new frmTaskGenealogy(ref oTools);
				case "test": return new frmTest(ref oTools);
				case "uicustomizationnew":
					oTools = CreateTools(ConfigurationManager.AppSettings["LoginName"]);
					return new frmUICustomizationNew(ref oTools, int.Parse(args[1]), int.Parse(args[2]), -1);
				default: return null;
			}
		}

		/// <summary>
		/// The session of a login, connected through the Native connection, with the host's
		/// handlers attached.
		/// </summary>
		public static Tools CreateTools(string sLogin)
		{
			Tools oTools = new Tools(sLogin, "Native");
			oTools.HelpRequested += ShowHelp;
			return oTools;
		}

		/// <summary>
		/// Opens the help page that the HelpFile setting names.
		/// </summary>
		private static void ShowHelp(object sender, EventArgs e)
		{
			string sFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["HelpFile"] ?? "Help/LevelManager.txt");
			Form oHelp = new Form();
			oHelp.Name = "frmHelp";
			oHelp.Text = ((Tools)sender).ApplicationName + " Help";
			oHelp.Size = new System.Drawing.Size(600, 400);
			TextBox txtHelp = new TextBox();
			txtHelp.Multiline = true;
			txtHelp.ReadOnly = true;
			txtHelp.ScrollBars = ScrollBars.Vertical;
			txtHelp.Dock = DockStyle.Fill;
			txtHelp.Text = File.Exists(sFile) ? File.ReadAllText(sFile) : "The help file " + sFile + " is missing.";
			oHelp.Controls.Add(txtHelp);
			oHelp.Show();
		}
	}
}
