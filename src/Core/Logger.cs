/*
 * Gives level-filtered logging. The Error, Debug, Warning and Verbose helpers each pick a Level
 * and call a public Log. Log checks the subclass's IsLoggable and only then forwards to the
 * abstract LogInner overloads that do the writing. Helpers without a tag pass Utils.EMPTY_STRING
 * as the tag. The static Instance field holds the logger that the rest of the code calls.
 */
using System;

namespace VALNOVEL.Core
{
	public abstract class Logger
	{
		/// <summary>
		/// The private constructor means only the four static instances exist, so levels can be
		/// compared by reference. Their code rises with severity, from 0 for VERBOSE to 3 for
		/// ERROR.
		/// </summary>
		public class Level
        {
			internal int code;
			private Level (int i) { code = i; }
			public static readonly Level VERBOSE = new Level(0);
            public static readonly Level DEBUG = new Level(1);
            public static readonly Level WARNING = new Level(2);
            public static readonly Level ERROR = new Level(3);
        }
		
		public static Logger Instance;
		
		public void Error(string tag, string msg, Exception e)
		{
			Log(Level.ERROR, tag, msg, e);
		}
		
		public void Error(string tag, string msg)
		{
			Log(Level.ERROR, tag, msg);
		}
		
		public void Error(string msg)
		{
			Log(Level.ERROR, Utils.EMPTY_STRING, msg);
		}
		
		public void Debug(string tag, string msg, Exception e)
		{
			Log(Level.DEBUG, tag, msg, e);
		}

		public void Debug(string tag, string msg)
		{
			Log(Level.DEBUG, tag, msg);
		}
		
		public void Debug(string msg)
		{
			Log(Level.DEBUG, Utils.EMPTY_STRING, msg);
		}
		
		public void Warning(string tag, string msg, Exception e)
		{
			Log(Level.WARNING, tag, msg, e);
		}
		
		public void Warning(string tag, string msg)
		{
			Log(Level.WARNING, tag, msg);
		}
		
		public void Warning(string msg)
		{
			Log(Level.WARNING, Utils.EMPTY_STRING, msg);
		}
		
		public void Verbose(string tag, string msg, Exception e)
		{
			Log(Level.VERBOSE, tag, msg, e);
		}
		
		public void Verbose(string tag, string msg)
		{
			Log(Level.VERBOSE, tag, msg);
		}
		
		public void Verbose(string msg)
		{
			Log(Level.VERBOSE, Utils.EMPTY_STRING, msg);
		}
		
		public void Log(Level l, string tag, string msg, Exception e)
		{
			if (IsLoggable(l))
			{
				LogInner(l, tag, msg, e);
			}
		}
		
		/// <summary>
		/// Unlike the public Log overloads, this method and LogInner(l, msg) skip IsLoggable and
		/// pass a null tag, so their output is written whatever the level.
		/// </summary>
		protected void Log(Level l, string msg, Exception e)
		{
			LogInner(l, null, msg, e);
		}
		
		public void Log(Level l, string tag, string msg)
		{
			if (IsLoggable(l))
            {
				LogInner(l, tag, msg);
			}
		}
		
		protected void LogInner(Level l, string msg)
		{
			LogInner(l, null, msg);
		}
		
		protected abstract void LogInner(Level l, string tag, string msg, Exception e);
		protected abstract void LogInner(Level l, string tag, string msg);
		protected abstract bool IsLoggable(Level l);
	}
}
