using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LevelManager.Tests
{
	/// <summary>
	/// Drives the forms as a user would: reads and sets their controls, clicks their handlers,
	/// and answers the dialogs and message boxes they open.
	/// </summary>
	static class Ui
	{
		const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		public static T Get<T>(object oForm, string sName)
		{
			return (T)oForm.GetType().GetField(sName, All).GetValue(oForm);
		}

		public static object Call(object oForm, string sMethod, params object[] oArgs)
		{
			try
			{
				return oForm.GetType().GetMethods(All).First(m => m.Name == sMethod && m.GetParameters().Length == oArgs.Length).Invoke(oForm, oArgs);
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public static void Click(object oForm, string sHandler)
		{
			Call(oForm, sHandler, oForm, null);
		}

		/// <summary>
		/// Runs oAction while the answers are pending; each answer acts on the next form of its
		/// type that opens, and a message box's text is recorded. A message box that no answer
		/// expects is closed. Fails when an answer was not used.
		/// </summary>
		public static List<string> Run(Action oAction, params Answer[] oAnswers)
		{
			List<string> oMessages = new List<string>();
			Queue<Answer> oPending = new Queue<Answer>(oAnswers);
			HashSet<Form> oSeen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
			Exception oFailure = null;
			Timer oTimer = new Timer { Interval = 50 };
			oTimer.Tick += (s, e) =>
			{
				foreach (Form oForm in Application.OpenForms.Cast<Form>().ToList())
				{
					bool bMessage = oForm.GetType().Name == "MessageBoxForm";
					if (oSeen.Contains(oForm) || !oForm.Visible)
						continue;
					if (oPending.Count > 0 && oPending.Peek().Fits(oForm))
					{
						oSeen.Add(oForm);
						if (bMessage)
							oMessages.Add(MessageText(oForm));
						oTimer.Stop();
						try
						{
							oPending.Dequeue().Act(oForm);
						}
						catch (Exception ex)
						{
							oFailure = oFailure ?? ex;
							oForm.Close();
						}
						oTimer.Start();
					}
					else if (bMessage)
					{
						oSeen.Add(oForm);
						oMessages.Add(MessageText(oForm));
						oForm.Close();
					}
				}
			};
			oTimer.Start();
			try
			{
				oAction();
			}
			finally
			{
				oTimer.Stop();
			}
			if (oFailure != null)
				ExceptionDispatchInfo.Capture(oFailure).Throw();
			Assert.Empty(oPending);
			return oMessages;
		}

		public class Answer
		{
			public Func<Form, bool> Fits;
			public Action<Form> Act;
		}

		/// <summary>
		/// An answer to a message box: presses the given button.
		/// </summary>
		public static Answer Press(DialogResult eResult)
		{
			return new Answer { Fits = f => f.GetType().Name == "MessageBoxForm", Act = f => f.DialogResult = eResult };
		}

		/// <summary>
		/// An answer to a dialog of type T: acts on it, which closes it.
		/// </summary>
		public static Answer On<T>(Action<T> oAct) where T : Form
		{
			return new Answer { Fits = f => f is T, Act = f => oAct((T)f) };
		}

		static string MessageText(Form oForm)
		{
			FieldInfo oText = oForm.GetType().GetFields(All).FirstOrDefault(f => f.FieldType == typeof(string) && f.Name.Contains("text"));
			return oText == null ? oForm.Text : (string)oText.GetValue(oForm);
		}

		/// <summary>
		/// Rows of a query run straight against the test database.
		/// </summary>
		public static DataTable Query(string sSql, params object[] oParameters)
		{
			Shared.Tools oTools = Program.CreateTools("admin");
			DataSet oDs = null;
			string sErr = string.Empty;
			Assert.True(oTools.GetData(oTools.Native, new[] { sSql }, oParameters, ref oDs, ref sErr) == 1, sErr);
			return oDs.Tables[0];
		}
	}
}
