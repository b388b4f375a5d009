using System;

using System.Windows.Forms;

namespace PELRIMEX.Threads
{
	/// <summary>
	/// Provides information about the end of the thread
	/// </summary>
	/// <remarks>
	/// Occurs when thread has completed work. Event can occur even
	/// when thread is canceled on user's request (via Cancel property)
	/// or due to an error.
	/// Use <code>Cancelled</code> property to determine whether
	/// thread has been cancelled or not.
	/// </remarks>
	public class ThreadWorkDoneEventArgs : EventArgs
	{
		private readonly bool _Cancelled;

		/// <summary>
		/// Creates  ThreadWorkDone instance
		/// </summary>
		/// <param name="cancelled">
		/// True or False meaning processing has been 
		/// canceled/cancleed or not
		/// </param>
		public ThreadWorkDoneEventArgs(bool cancelled)
		{
			_Cancelled = cancelled;
		}

		/// <summary>
		/// Gets whether threads process has been canceled
		/// or not (usually via Cancel property of the
		/// ThreadWorkProgress) object
		/// </summary>
		public bool Cancelled
		{
			get { return _Cancelled; }
		}
	}

	/// <summary>
	/// Stores information about the progress being made
	/// when doing work
	/// </summary>
	public sealed class ThreadWorkProgress
	{
		string _Status;
		int _Progress;
		bool _Cancelled;

		/// <summary>
		/// Initializes a new instance of ThreadWorkProgress
		/// object.
		/// </summary>
		public ThreadWorkProgress()
		{
			Reset();
		}

		/// <summary>
		/// Initializes a new instance of ThreadWorkProgress
		/// object.
		/// </summary>
		/// <param name="status">Thread's work progress status</param>
		/// <param name="progress">Thread's work progress value</param>
		public ThreadWorkProgress(string status, int progress)
		{
			this._Status = status;
			this._Progress = progress;
			this._Cancelled = false;
		}

		/// <summary>
		/// Reset the progress
		/// </summary>
		public void Reset()
		{
			_Status = string.Empty;
			_Progress = 0;
			_Cancelled = false;
		}

		/// <summary>
		/// Gets/sets the status info about the thread work's progress
		/// </summary>
		public string Status
		{
			get { return _Status; }
			set { _Status = value; }
		}

		/// <summary>
		/// Gets/sets work progress' percentage
		/// </summary>
		public int Progress
		{
			get { return _Progress; }
			set { _Progress = value; }
		}

		/// <summary>
		/// Gets/sets whether processing should be canceled or not
		/// </summary>
		public bool Cancelled
		{
			get { return _Cancelled; }
			set { _Cancelled = value; }
		}
	}

	/// <summary>
	/// Provides data for ThreadWorkProgress event of the 
	/// SingleThread object
	/// </summary>
	public class ThreadWorkProgressEventArgs : EventArgs
	{
		private readonly ThreadWorkProgress _WorkProgress;

		/// <summary>
		/// Initializes ThreadWorkProgressEventArgs object
		/// </summary>
		/// <param name="workProgress">
		/// Reference to the ThreadWorkProgress object
		/// </param>
		public ThreadWorkProgressEventArgs(ThreadWorkProgress workProgress)
		{
			_WorkProgress = workProgress;
		}

		/// <summary>
		/// Gets progress of the thread work - currently doen progress
		/// </summary>
		public ThreadWorkProgress WorkProgress
		{
			get { return _WorkProgress; }
		}
	}

	/// <summary>
	/// Makes possible to do a 'work' in background while main app
	/// is responsive. 'Work' is defined by child class's Job method
	/// </summary>
	/// <example>
	/// This short example shows how to use SingleThread class.
	/// Here is the class definition:
	/// <code>
	/// public class BackgroundCalc : SingleThread
	/// {
	///    public BackgroundCalc()	{}
	/// 
	///    protected override void Job(object sender)
	///    {
	///       SingleThread th = (SingleThread)sender;
	///       const int maxProgress = 100;
	/// 
	///       th.ReportProgress = true;
	///
	///       for (int i = 1; i &lt;= maxProgress; i++)
	///       {
	///          // send message
	///          th.Progress.Status = "Calculating...";
	///          th.Progress.Progress = i * 100 / maxProgress;
	/// 
	///          // do work
	///          Thread.Sleep(10);
	///          if (th.Cancelled)
	///             break;
	///       }
	///    }
	/// }
	/// </code>
	/// Here is an implementation showing controls that can be updated from the 
	/// background thread and also how to check if thread has completed or thread
	/// has been cancelled.
	/// Form must add method delegate to the ThreadWorkDone and ThreadWorkProgress events.
	/// The form must also instantiate the SingleThread object.
	/// Here is some initialization code:
	/// <code>
	///	private BackgroundCalc th = new BackgroundCalc();
	///	
	///	pbBackgroudWork.Minimum = 0;
	///	pbBackgroudWork.Maximum = 100;
	/// 
	///	th.ThreadWorkDone += new ThreadWorkDoneEventHandler(th_WorkDone);
	///	th.ThreadWorkProgress += new ThreadWorkProgressEventHandler(th_ThreadWorkProgress);
	///     th.TimerInterval  = 100;
	///     th.DoWork();
	/// 
	/// th_WorkDone event method while background thread might look like this:
	/// 
	///     private void th_WorkDone(object sender, ThreadWorkDoneEventArgs e)
	///     {
	///         pbBackgroudWork.Value = 0;      // reset the progress
	///         lblResult.Text = null;
	/// 
	///         if (e.Cancelled)      
	///             lblResult.Text = "Thread cancelled";
	///         else
	///             lblResult.Text = "Work finished";
	///     }
	/// } 
	/// and thread progress might look like this:
	/// 
	///     private void th_ThreadWorkProgress(object sender,
	///         ThreadWorkProgressEventArgs e)
	///     {
	///         ThreadWorkProgress progress = e.WorkProgress;
	///         lblActualStep.Text = progress.Status;
	///         pbBackgroudWork.Value = progress.Progress;
	///     }
	/// } 
	/// </code>
	/// </example>
	public class SingleThread
	{
		private System.Threading.Thread _Thread;
		private bool _Working;
		private bool _ReportProgress;
		private ThreadWorkProgress _Progress;
		private readonly System.Windows.Forms.Timer _Timer;

		/// <summary>
		/// Occurs when background thread has finished
		/// completing the work.
		/// OnThreadWorkDone is "wrapper" to invoke this event.
		/// </summary>
		public event ThreadWorkDoneEventHandler ThreadWorkDone;

		/// <summary>
		/// Calls ThreadWorkDone event if thread has finished
		/// or cancelled the work it was processing
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnThreadWorkDone(ThreadWorkDoneEventArgs e)
		{
			// check if ThreadWorkDone event has been hooked-up then call it
			if (ThreadWorkDone != null)
				ThreadWorkDone(this, e);
		}

		/// <summary>
		/// Occurs when background work has made a progress.
		/// OnThreadWorkProgress is a wrapper to invoke this event.
		/// </summary>
		public event ThreadWorkProgressEventHandler ThreadWorkProgress;

		/// <summary>
		/// Calls ThreadWorkProgress event only if form has asked for
		/// progress reporting. To active progress reporting user must
		/// set ReportProgress property to true.
		/// </summary>
		/// <param name="e">
		/// ThreadWorkProgress object that holds information about
		/// thread's progress.
		/// </param>
		protected virtual void OnThreadWorkProgress(ThreadWorkProgressEventArgs e)
		{
			// check if ThreadWorkProgress event has been hooked-up then call it
			if (this.ThreadWorkProgress != null)
				this.ThreadWorkProgress(this, e);
		}

		/// <summary>
		/// Gets/sets checking (Timer Event) time interval in miliseconds
		/// </summary>
		public int TimerInterval
		{
			get { return _Timer.Interval; }
			set { _Timer.Interval = value; }
		}

		/// <summary>
		/// Gets info whether background thread is currently working/processing
		/// </summary>
		public bool Working
		{
			get { return _Working; }
		}

		/// <summary>
		/// Gets/sets whether user has canceled background work processing or not.
		/// </summary>
		public bool Cancelled
		{
			get { return _Progress.Cancelled; }
			set { _Progress.Cancelled = value; }
		}

		/// <summary>
		/// Gets/sets whether background processing should signal progress reporting
		/// events or not
		/// </summary>
		public bool ReportProgress
		{
			get { return _ReportProgress; }
			set { if ((_ReportProgress = value)) _Progress.Reset(); }
		}

		/// <summary>
		/// Gets reference to the ThreadWorkProgress object created
		/// by the SingleThread class.
		/// </summary>
		public ThreadWorkProgress Progress
		{
			get { return _Progress; }
		}

		/// <summary>
		/// Creates new instance of the SingleThread object
		/// </summary>
		public SingleThread()
		{
			// create objects
			_Timer = new System.Windows.Forms.Timer();
			_Progress = new ThreadWorkProgress();

			// set default settings
			_Timer.Interval = 600;
			_Timer.Tick += _Timer_Tick;
			_Timer.Enabled = false;
			_ReportProgress = false;
			_Working = false;
		}

		/// <summary>
		/// Calls ThreadWorkDone and ThreadWorkProgress events
		/// when necessary
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _Timer_Tick(object sender, EventArgs e)
		{
			// check if background thread is dead
			if (_Thread != null  &&  !_Thread.IsAlive)
			{
				_Timer.Enabled = false;
				_Working = false;

				// signal completed work event
				OnThreadWorkDone(
				new ThreadWorkDoneEventArgs(_Progress.Cancelled));
           
				// stop check event
				return;
			}

			// signal progress event 
			if (_ReportProgress)
				OnThreadWorkProgress(
				new ThreadWorkProgressEventArgs(_Progress));
		}

		/// <summary>
		/// Triggers thread work processing.
		/// Call this methods after you have assigned method delegates
		/// for ThreadWorkDone and ThreadWorkProgress events.
		/// </summary>
		public void DoWork(bool stopOnAppClose = false)
		{
			// mutex like behaviour, if already working
			// do not invoke new thread
			if (!_Working)
			{
				_Working = true;
				_Progress = new ThreadWorkProgress();
				_Thread = null;
				_Thread = new System.Threading.Thread(Job);
				_Thread.IsBackground = stopOnAppClose;
				_Thread.Start(this);
				_Timer.Enabled = true;
			}
		}

		/// <summary>
		/// Causes background thread to get destroyed.
		/// Use this as last resort to kill background thread
		/// </summary>
		public void Abort()
		{
			// try to kill thread
			try
			{
				_Thread.Abort();
			}
			catch (Exception ex)
			{
				// show error (if any)
				MessageBox.Show(ex.Message, Application.ProductName,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Does not do any work
		/// </summary>
		/// <param name="sender"></param>
		protected virtual void Job(object sender) { }
	}

	/// <summary>
	/// Handles the end of the thread work
	/// </summary>
	public delegate void ThreadWorkDoneEventHandler(object sender, ThreadWorkDoneEventArgs e);

	/// <summary>
	/// Handles the progress of the thread work
	/// </summary>
	public delegate void ThreadWorkProgressEventHandler(object sender, ThreadWorkProgressEventArgs e);
}
