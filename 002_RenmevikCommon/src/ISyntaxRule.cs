/*
 * A syntax rule given as a pattern plus a readable description.
 */
using System.ComponentModel;

namespace Renmevik.Common
{
	public interface ISyntaxRule: INotifyPropertyChanged
	{
		string Pattern{get;} 
		string Description{get;}
	}
}
