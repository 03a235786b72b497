using System;

namespace Renmevik.ViewModel
{
	/// <summary>
	/// The shell's alerts and confirmations. The confirmations returning a value wait for the
	/// user's answer; those taking a handler return at once.
	/// </summary>
	public interface ILocalShellHandler
	{
		event MessageBoxOpenedHandler MessageBoxOpened;
		void Alert(string s);
		void Alert(string title, string s, Exception ex);
		void Alert(string s, Exception ex);
		bool Confirm(string confirmText);
		bool Confirm(string confirmText, string button1Text, string button2Text);
		bool Confirm(string title, string confirmText, string button1Text, string button2Text);
		void Confirm(string title, string confirmText, string button1Text, string button2Text, ConfirmHandler confirmHandler);
		int Confirm(string title, string confirmText, string button1Text, string button2Text, string button3Text);
		void Confirm(string title, string confirmText, string button1Text, string button2Text, string button3Text, MultiConfirmHandler confirmHandler);
	}
}
