using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

/// <summary>
/// Answers the modal windows that the code under test opens, so that no test waits for a person:
/// a message box is read and answered with reply, a file dialog is given fileName and accepted,
/// and any other dialog is handed to fill. Also reaches the forms' private members.
/// </summary>
static class Dialogs
{
	const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

	public static List<string> Answer(Action action, DialogResult reply = DialogResult.OK,
	                                  string fileName = null, Action<Form> fill = null)
	{
		var messages = new List<string>();
		var timer = new Timer { Interval = 50 };
		timer.Tick += (s, e) => {
			foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) {
				FieldInfo text = form.GetType().GetField("msgbox_text", Private);
				if (text != null) {
					messages.Add((string) text.GetValue(form));
					form.DialogResult = reply;
				}
				else if (form.AcceptButton != null && form.GetType().Name == "DialogForm") {
					form.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) &&
					                                            c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
					((Button) form.AcceptButton).PerformClick();
				}
				else {
					fill(form);
				}
			}
		};
		timer.Start();
		try {
			action();
		}
		finally {
			timer.Dispose();
		}
		return messages;
	}

	public static object Call(object target, string method, params object[] args)
	{
		try {
			return target.GetType().GetMethod(method, Private, null, args.Select(a => a.GetType()).ToArray(), null)
			             .Invoke(target, args);
		}
		catch (TargetInvocationException ex) {
			ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
			throw;
		}
	}

	public static T Get<T>(object target, string field)
	{
		return (T) target.GetType().GetField(field, Private).GetValue(target);
	}

	public static void Set(object target, string field, object value)
	{
		target.GetType().GetField(field, Private).SetValue(target, value);
	}
}
