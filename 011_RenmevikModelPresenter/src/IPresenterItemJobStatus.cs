/*
 * Reports a job's progress, error, type and state, and notifies listeners when these properties
 * change.
 */
using System;
using System.ComponentModel;

namespace Renmevik.Model.Presenter
{
    public interface IPresenterItemJobStatus : INotifyPropertyChanged
    {
        double Progress { get; }

        Exception Error { get; }

        PresenterItemJobType JobType { get; }

        PresenterItemJobState State { get; }
    }
}
