using PELRIMEX.API;
using PELRIMEX.IO;
using PELRIMEX.Threads;

namespace XDF
	{
	internal sealed class RemoveData
		{
		public Indicator Indic { get; private set; }
		public NFolder Location { get; private set; }
		public int FilesToRemCount { get; private set; }

		public RemoveData (Indicator indic, NFolder location, int filesToRemoveCount)
			{
			Indic = indic;
			Location = location;
			FilesToRemCount = filesToRemoveCount;
			}
		}
	}
