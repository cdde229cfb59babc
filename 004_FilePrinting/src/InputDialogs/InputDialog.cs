/*
 * Shows a small fixed-size form that asks for one line of text under a prompt and returns it
 * through EnteredText. The constructor runs runtime and string-table setup, compares two derived
 * byte sequences and throws if they differ, then stores the prompt and builds the controls. The
 * Load handler copies the stored prompt into the label and clears the text box. OK and Cancel set
 * DialogResult and EnteredText before closing.
 */
using InputDialogs;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Common;
using System.Drawing;
using MiriVio.Properties;

namespace InputDialogs
{
	internal class InputDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds the constructor's prompt until the Load handler casts it back to string.
		/// </summary>
		private object labelText;
		private object components;
		private System.Windows.Forms.Button buttonOther;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.TextBox textBoxValue;
		private System.Windows.Forms.Label labelPrompt;

		/// <summary>
		/// Set only by the OK handler (the box text) and the Cancel handler (the empty string); it
		/// stays null if the form closes any other way.
		/// </summary>
		internal string EnteredText { get; set; }

		internal InputDialog(string prompt)
		{
			// These setup calls run first, so string lookups work both for the exception message
			// and inside InitializeComponent.
			Localization.StringTable.Initialize();
			InitializeRuntime();
			components = null;
			bool mismatch;
			// SequenceEqual needs equal length and the same bytes in the same order; any
			// difference throws before any control exists.
			mismatch = !((IEnumerable<byte>)ByteSequenceHelper.Invoke(AnvilHolder.Invoke(SingletonHolder046.Invoke(SingletonHolder046.Instance01), AnvilHolder.Instance), ByteSequenceHelper.Converter)).SequenceEqual(
					(IEnumerable<byte>)ByteSequenceHelper.Invoke(AnvilHolder.Invoke(SingletonHolder046.Invoke(SingletonHolder046.Instance02), AnvilHolder.Instance), ByteSequenceHelper.Converter));
			if (mismatch) {
				throw new System.UnauthorizedAccessException(
					(string)LookupString(0));
			}
			// Stored before InitializeComponent wires up the Load handler that reads it.
			labelText = prompt;
			InitializeComponent();
		}

		private void InputDialog_Load(object sender, System.EventArgs e)
		{
			SingletonHolder075.Invoke(this, MiriVio.Properties.Resources.printer, SingletonHolder075.Instance);
			SingletonHolder001.SetEnabled(this, true, SingletonHolder001.Instance16);
			LarchHolder.Invoke(labelPrompt, SingletonHolder115.Invoke((string)labelText, SingletonHolder115.Instance02), LarchHolder.TextSlot);
			System.Windows.Forms.ToolTip tooltip1;
			tooltip1 = new System.Windows.Forms.ToolTip();
			SingletonHolder076.Invoke(tooltip1, labelPrompt, ValueConverter.Invoke(labelPrompt, ValueConverter.TextGetter), SingletonHolder076.Instance);
			// Clearing the box here means every showing starts empty, whatever text the layout
			// code set.
			LarchHolder.Invoke(textBoxValue, "", LarchHolder.TextSlot);
			SingletonHolder001.SetEnabled(textBoxValue, true, SingletonHolder001.Instance17);
			ControlActions.Invoke(textBoxValue, ControlActions.FocusAction);
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// The result is set before Close, and the text is copied before the box is disposed,
			// so callers see both.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			EnteredText = textBoxValue.Text;
			this.Close();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			EnteredText = "";
			Close();
		}

		private void buttonOther_Click(object sender, System.EventArgs e)
		{
			// Passes the negation of the value read from the text box, so each click flips that
			// setting.
			SingletonHolder001.SetEnabled(textBoxValue, !ControlActions.Invoke(textBoxValue, ControlActions.StateGetter), SingletonHolder001.Instance17);
			ControlActions.Invoke(textBoxValue, ControlActions.FocusAction);
		}

		protected override void Dispose( bool disposing )
		{
			// The release step runs only when disposing from managed code and a container exists.
			if (disposing && components != null) {
				SingletonHolder013.Invoke(components, SingletonHolder013.Instance02);
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			buttonOther = new Button( );
			buttonCancel = new Button( );
			buttonOK = new Button( );
			textBoxValue = new TextBox( );
			labelPrompt = new Label( );
			SingletonHolder013.Invoke( this, SingletonHolder013.Instance05 );
			// 
			// buttonOther
			// 
			AnchorSetter.Invoke( buttonOther, System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, AnchorSetter.Instance );
			SingletonHolder100.Invoke( buttonOther, new System.Drawing.Point( 12, 53 ), SingletonHolder100.Instance01 );
			LarchHolder.Invoke( buttonOther, (string)LookupString(2668), LarchHolder.Slot2 );
			SingletonHolder078.Invoke( buttonOther, new System.Drawing.Size( 75, 23 ), SingletonHolder078.Instance01 );
			ControlPropertySetter.Invoke( buttonOther, 1, ControlPropertySetter.Instance );
			LarchHolder.Invoke( buttonOther, (string)LookupString(2686), LarchHolder.TextSlot );
			SingletonHolder001.SetEnabled( buttonOther, true, SingletonHolder001.Instance08 );
			SingletonHolder088.Invoke( buttonOther, new System.EventHandler( buttonOther_Click ), SingletonHolder088.Instance01 );
			// 
			// buttonCancel
			// 
			AnchorSetter.Invoke( buttonCancel, System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right, AnchorSetter.Instance );
			DialogResultSetter.Invoke( buttonCancel, System.Windows.Forms.DialogResult.Cancel, DialogResultSetter.ButtonSlot );
			SingletonHolder100.Invoke( buttonCancel, new System.Drawing.Point( 246, 53 ), SingletonHolder100.Instance01 );
			LarchHolder.Invoke( buttonCancel, (string)LookupString(2696), LarchHolder.Slot2 );
			SingletonHolder078.Invoke( buttonCancel, new System.Drawing.Size( 75, 23 ), SingletonHolder078.Instance01 );
			ControlPropertySetter.Invoke( buttonCancel, 3, ControlPropertySetter.Instance );
			LarchHolder.Invoke( buttonCancel, (string)Localization.StringTable.GetString(2718), LarchHolder.TextSlot );
			SingletonHolder001.SetEnabled( buttonCancel, true, SingletonHolder001.Instance08 );
			SingletonHolder088.Invoke( buttonCancel, new System.EventHandler( buttonCancel_Click ), SingletonHolder088.Instance01 );
			// 
			// buttonOK
			// 
			SingletonHolder100.Invoke( buttonOK, new System.Drawing.Point( 165, 54 ), SingletonHolder100.Instance01 );
			LarchHolder.Invoke( buttonOK, (string)LookupString(2738), LarchHolder.Slot2 );
			SingletonHolder078.Invoke( buttonOK, new System.Drawing.Size( 75, 23 ), SingletonHolder078.Instance01 );
			ControlPropertySetter.Invoke( buttonOK, 2, ControlPropertySetter.Instance );
			LarchHolder.Invoke( buttonOK, (string)LookupString(1298), LarchHolder.TextSlot );
			SingletonHolder001.SetEnabled( buttonOK, true, SingletonHolder001.Instance08 );
			SingletonHolder088.Invoke( buttonOK, new System.EventHandler( buttonOK_Click ), SingletonHolder088.Instance01 );
			// 
			// textBoxValue
			// 
			AnchorSetter.Invoke( textBoxValue, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right, AnchorSetter.Instance );
			SingletonHolder100.Invoke( textBoxValue, new System.Drawing.Point( 12, 27 ), SingletonHolder100.Instance01 );
			LarchHolder.Invoke( textBoxValue, (string)LookupString(2760), LarchHolder.Slot2 );
			SingletonHolder078.Invoke( textBoxValue, new System.Drawing.Size( 309, 20 ), SingletonHolder078.Instance01 );
			ControlPropertySetter.Invoke( textBoxValue, 0, ControlPropertySetter.Instance );
			SingletonHolder001.SetEnabled( textBoxValue, true, SingletonHolder001.Instance17 );
			// 
			// labelPrompt
			// 
			SingletonHolder001.SetEnabled( labelPrompt, true, SingletonHolder001.Instance04 );
			SingletonHolder100.Invoke( labelPrompt, new System.Drawing.Point( 12, 9 ), SingletonHolder100.Instance01 );
			LarchHolder.Invoke( labelPrompt, (string)LookupString(2786), LarchHolder.Slot2 );
			SingletonHolder078.Invoke( labelPrompt, new System.Drawing.Size( 35, 13 ), SingletonHolder078.Instance01 );
			ControlPropertySetter.Invoke( labelPrompt, 8, ControlPropertySetter.Instance );
			LarchHolder.Invoke( labelPrompt, (string)LookupString(2804), LarchHolder.TextSlot );
			// 
			// InputDialog
			// 
			ButtonBinder.Invoke( this, buttonOK, ButtonBinder.AcceptSlot );
			AutoScaleDimensionHelper.Invoke( this, new System.Drawing.SizeF( 6F, 13F ), AutoScaleDimensionHelper.Instance );
			SorrelHolder.Invoke( this, System.Windows.Forms.AutoScaleMode.Font, SorrelHolder.Instance );
			ButtonBinder.Invoke( this, buttonCancel, ButtonBinder.CancelSlot );
			SingletonHolder078.Invoke( this, new System.Drawing.Size( 337, 89 ), SingletonHolder078.Instance02 );
			YonderHolder.Invoke( GetControls(this), labelPrompt, YonderHolder.Primary );
			YonderHolder.Invoke( GetControls(this), buttonOther, YonderHolder.Primary );
			YonderHolder.Invoke( GetControls(this), buttonCancel, YonderHolder.Primary );
			YonderHolder.Invoke( GetControls(this), buttonOK, YonderHolder.Primary );
			YonderHolder.Invoke( GetControls(this), textBoxValue, YonderHolder.Primary );
			BorderStyleHelper.Invoke( this, System.Windows.Forms.FormBorderStyle.FixedToolWindow, BorderStyleHelper.Instance );
			SingletonHolder001.SetEnabled( this, false, SingletonHolder001.Instance09 );
			SingletonHolder001.SetEnabled( this, false, SingletonHolder001.Instance10 );
			LarchHolder.Invoke( this, (string)Localization.StringTable.GetString(2820), LarchHolder.Slot4 );
			IvyHolder.Invoke( this, System.Windows.Forms.FormStartPosition.CenterParent, IvyHolder.Instance );
			LarchHolder.Invoke( this, (string)LookupString(2848), LarchHolder.TextSlot );
			SingletonHolder088.Invoke( this, new System.EventHandler( InputDialog_Load ), SingletonHolder088.Instance02 );
			SingletonHolder001.SetEnabled( this, false, SingletonHolder001.Instance14 );
			SingletonHolder013.Invoke( this, SingletonHolder013.Instance08 );
		}

		internal static void InitializeRuntime() {
			Bootstrapper.Initializer.Run();
		}
		internal static object LookupString(int index) {
			return Localization.StringTable.GetString(index);
		}
		internal static Control.ControlCollection GetControls(object control) => ((Control)control).Controls;
	}
}
