/*
 * Validates an Input string, exposing IsValid and its violation messages.
 */
using System.ComponentModel;

namespace Renmevik.Common
{

	public interface ISyntaxValidator: INotifyPropertyChanged
	{
		string	Input	{ get; set; }
		bool	IsValid	{ get; }
		string[] Violations { get; }
	}
}
