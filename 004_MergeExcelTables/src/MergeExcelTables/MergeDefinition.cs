/*
 * Holds all the settings of one merge job and persists them as XML through XmlSerializer. The
 * settings cover the source folder, file mask and sheets, the destination workbook, column
 * matching, post-run actions and the definition's saved name. Save writes the whole object to a
 * file, and Open reads one back and then clears the run-time Tmp values. Properties marked
 * XmlIgnore carry per-run state, such as error flags, the action list and start and stop times,
 * that never reaches the file. GetTmpDestinationFileName turns DestPath into the concrete output
 * name and stores it in TmpDestinationFileName instead of returning it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace MergeExcelTables
{
    public class MergeDefinition
    {
        #region SRC
		private string srcFolder = "";
		private string srcFileMask = "*.*"; 
		private List<string> srcSheetList = new List<string>();
		private bool srcAllSheets = true;
		private bool srcHasHeader = true;
		private int srcHeaderNumber = 1;

		/// <summary>
		/// The XmlElement names, not the property names, are the on-disk format. Renaming one makes
		/// older files load with that setting at its default, because XmlSerializer skips elements
		/// it does not recognise.
		/// </summary>
		[XmlElement("srcFolder")]
		public string SrcFolder
		{
			get { return srcFolder; }
			set { srcFolder = value; }
		}
		[XmlElement("srcFileMask")]
		public string SrcFileMask
		{
			get { return srcFileMask; }
			set { srcFileMask = value; }
		}
		/// <summary>
		/// The list is wrapped in a "srcSheetsList" element with one "sheetName" child per entry.
		/// Because the field starts as an empty list, deserialization adds the stored names to that
		/// list.
		/// </summary>
		[XmlArray("srcSheetsList"),XmlArrayItem("sheetName")]
		public List<string> SrcSheetList
		{
			get { return srcSheetList; }
			set { srcSheetList = value; }
		}

		[XmlElement("srcAllSheets")]
		public bool SrcAllSheets
		{
			get { return srcAllSheets; }
			set { srcAllSheets = value; }
		}
		[XmlElement("srcHasHeader")]
		public bool SrcHasHeader
		{
			get { return srcHasHeader; }
			set { srcHasHeader = value; }
		}
		[XmlElement("srcHeaderNumber")]
		public int SrcHeaderNumber
		{
			get { return srcHeaderNumber; }
			set { srcHeaderNumber = value; }
		}

		#endregion
		#region DEST
		private string destPath ="";
		private bool destOverwrite = true;
		private bool destAddDate = false;
		private bool destSingleSheet = true;
		private string destSheetName = "scalone";
		private bool destHasHeader = true;
		private int destHeaderNumber = 1;

		[XmlElement("destPath")]
		public string DestPath
		{
			get { return destPath; }
			set { destPath = value; }
		}
		[XmlElement("destOverwrite")]
		public bool DestOverwrite
		{
			get { return destOverwrite; }
			set { destOverwrite = value; }
		}
        [XmlElement("destAddDate")]
        public bool DestAddDate
        {
            get { return destAddDate; }
            set { destAddDate = value; }
        }
        [XmlElement("destSingleSheet")]
		public bool DestSingleSheet
		{
			get { return destSingleSheet; }
			set { destSingleSheet = value; }
		}
		[XmlElement("destSheetName")]
		public string DestSheetName
		{
			get { return destSheetName; }
			set { destSheetName = value; }
		}
		[XmlElement("destHasHeader")]
		public bool DestHasHeader
		{
			get { return destHasHeader; }
			set { destHasHeader = value; }
		}
		[XmlElement("destHeaderNumber")]
		public int DestHeaderNumber
		{
			get { return destHeaderNumber; }
			set { destHeaderNumber = value; }
		}
		#endregion

        #region MATCH
        private bool matchByName;
		private bool matchAddColumnWithSource;

		[XmlElement("matchByName")]
		public bool MatchByName
		{
			get { return matchByName; }
			set { matchByName = value; }
		}
		[XmlElement("matchAddColumnWithSource")]
		public bool MatchAddColumnWithSource
		{
			get { return matchAddColumnWithSource; }
			set { matchAddColumnWithSource = value; }
		}
		/// <summary>
		/// This value is derived from MatchAddColumnWithSource and has no setter, so it is kept out
		/// of the XML.
		/// </summary>
		[XmlIgnore]
		public int MatchStartingColumnNumber
		{
			get
			{
				// With MatchAddColumnWithSource true the first matched column is 2, and with it
				// false it is 1.
				if (MatchAddColumnWithSource)
					return 2;
				else
					return 1;
			}
		}
		#endregion

		#region POST
        public enum PostExecActionEnum
        {
            JustSave, SaveAndOpenFolder, CreateReportAndOpenFolder
        }
		private MergeExcelTables.PostExecActionEnum postExecAction;
		private string postFolderPath="";
		private bool postAddDate=true;
		private bool postAskBeforeStarting=true;
		private bool postShowReport=false;
		private bool postShowMessage=true;
		private bool postOpenDestination;

		/// <summary>
		/// XmlSerializer stores the enum member's name as text. Renaming a member stops files that
		/// contain the old name from loading.
		/// </summary>
		[XmlElement("postExecAction")]
		public MergeExcelTables.PostExecActionEnum PostExecAction
		{
			get { return postExecAction; }
			set { postExecAction = value; }
		}
		[XmlElement("postFolderPath")]
		public string PostFolderPath
		{
			get { return postFolderPath; }
			set { postFolderPath = value; }
		}
		[XmlElement ("postAddDate")]
		public bool PostAddDate
		{
			get { return postAddDate; }
			set { postAddDate = value; }
		}
		[XmlElement("postAskBeforeStarting")]
		public bool PostAskBeforeStarting
		{
			get { return postAskBeforeStarting; }
			set { postAskBeforeStarting = value; }
		}
		[XmlElement("postShowReport")]
		public bool PostShowReport
		{
			get { return postShowReport; }
			set { postShowReport = value; }
		}
        [XmlElement("postShowMessage")]
        public bool PostShowMessage
        {
            get { return postShowMessage; }
            set { postShowMessage = value; }
        }
        [XmlElement("postOpenDestination")]
        public bool PostOpenDestination
        {
            get { return postOpenDestination; }
            set { postOpenDestination = value; }
        }
		#endregion

        #region SAVE
        private string saveName = "Scalanie skoroszytów";
        private string saveFilePath = "";

		/// <summary>
		/// This is stored under "name" rather than "saveName", so files must use that element name.
		/// </summary>
		[XmlElement("name")]
		public string SaveName
		{
			get { return saveName; }
			set { saveName = value; }
		}
		[XmlElement("saveFilePath")]
		public string SaveFilePath
		{
			get { return saveFilePath; }
			set { saveFilePath = value; }
		}
		#endregion

		#region TMP
			/// <summary>
			/// Apart from InternalShowExcelWindows, every property in this region is XmlIgnore.
			/// These values live only for the current session and are reset by Open.
			/// </summary>
			private bool tmpNeedSave = false;
			private bool internalShowExcelWindows;
			private bool tmpStopProcessing = false;
            
            
            private bool tmpHaveError = false;  //czy były jakieś błędy podczas scalania plików?
			private string tmpErrorMessage = "";  //jakie to były błędy

			private string tmpDestinationFileName="";
			private List<string> tmpActions = new List<string>();

            private DateTime tmpStartTime = DateTime.MinValue;
			private DateTime tmpStopTime = DateTime.MinValue;


			/// <summary>
			/// This property has no XmlIgnore, so unlike the other values in this region it is
			/// written to the file and restored by Open.
			/// </summary>
			public bool InternalShowExcelWindows
			{
				get { return internalShowExcelWindows; }
				set { internalShowExcelWindows = value; }
			}
            [XmlIgnore]
			public bool TmpNeedSave
			{
				get { return tmpNeedSave; }
				set { tmpNeedSave = value; }
			}
			[XmlIgnore]
			public bool TmpStopProcessing
			{
				get { return tmpStopProcessing; }
				set { tmpStopProcessing = value; }
			}
			[XmlIgnore]
			public bool TmpHaveError
			{
				get { return tmpHaveError; }
				set { tmpHaveError = value; }
			}
			[XmlIgnore]
			public string TmpErrorMessage
			{
				get { return tmpErrorMessage; }
				set { tmpErrorMessage = value; }
			}
			[XmlIgnore]
			public string TmpDestinationFileName
			{
				get { return tmpDestinationFileName; }
				set { tmpDestinationFileName = value; }
			}
			[XmlIgnore]
			public List<string> TmpActions
			{
				get { return tmpActions; }
				set { tmpActions = value; }
			}
            [XmlIgnore]
			public DateTime TmpStartTime
			{
				get { return tmpStartTime; }
				set { tmpStartTime = value; }
			}
			[XmlIgnore]
			public DateTime TmpStopTime
			{
				get { return tmpStopTime; }
				set { tmpStopTime = value; }
			}

		#endregion

		//zapisuje do podanego pliku xml
		public void Save(string path)
		{
			try
			{
				// FileMode.Create replaces an existing file at the path, so its previous content
				// is lost even if serialization then fails partway.
				using (FileStream fs = new FileStream(path, FileMode.Create))
				{
					XmlSerializer xs = new XmlSerializer(typeof(MergeDefinition));
					xs.Serialize(fs, this);
				}
			}
			catch (Exception ex)
			{
				// Failures are only shown to the user and never rethrown. The caller gets no
				// return value or exception that tells it whether the file was written.
				System.Windows.Forms.MessageBox.Show("Błąd podczas zapisu pliku\n" + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		//otwiera plik z definicją scalania
		public static MergeDefinition Open(string path)
		{
			// Open closes the stream and reader even if deserialization throws; it does not
			// catch, so a missing file or malformed XML reaches the caller as an exception.
			FileStream fs = new FileStream(path, FileMode.Open);
			XmlSerializer xs = new XmlSerializer(typeof(MergeDefinition));
			XmlReaderSettings settings = new XmlReaderSettings();
			// A document that carries a DTD makes the reader throw XmlException instead of
			// processing it.
			settings.DtdProcessing = DtdProcessing.Prohibit;
			// With no resolver, the reader does not fetch any external resource that the document
			// refers to.
			settings.XmlResolver = null;
			XmlReader reader = XmlReader.Create(fs, settings);
			MergeDefinition mergeDef;
			try
			{
				mergeDef = (MergeDefinition)xs.Deserialize(reader);
			}
			finally
			{
				reader.Close();
				fs.Close();
			}
			mergeDef.tmpActions = new List<string>(); //dodaję, bo akurat tego pola nie znalazłem w pliku xml
			// Clearing these flags ensures that a freshly opened definition starts with no error
			// text, no pending save and no stop request, whatever the object held before.
			mergeDef.tmpDestinationFileName = "";
			mergeDef.tmpErrorMessage = "";
			mergeDef.tmpHaveError = false;
			mergeDef.tmpNeedSave = false;
			mergeDef.tmpStopProcessing = false;
            return mergeDef;
		}

        /// <summary>
        /// Each call reads the current local clock when DestAddDate is set. Calling it again a
        /// second or more later therefore produces a different name, and TmpDestinationFileName
        /// keeps only the last one.
        /// </summary>
        public void GetTmpDestinationFileName()
        {
            // When DestAddDate is false, DestPath is used exactly as entered.
            string outputFileName = destPath;

            if (destAddDate == true)
            {
                //tworzenie nazwy zapisu
                string outputExt = Path.GetExtension(destPath);
                string outputDir = Path.GetDirectoryName(destPath);
                string outputFile = Path.GetFileNameWithoutExtension(destPath);
                // The timestamp uses hyphens and underscores only, following the pattern
                // yyyy-MM-dd_HH_mm_ss.
                outputFile = outputFile + "_" + DateTime.Now.ToString("yyyy-MM-dd_HH_mm_ss");
                // If DestPath is a bare file name, GetDirectoryName returns an empty string and
                // Combine yields just the stamped file name.
                outputFileName = Path.Combine(outputDir, outputFile);
                // Combine produced a name without an extension, and ChangeExtension appends the
                // original one. For example, C:\out\merged.xlsx becomes C:\out\merged_ followed by
                // the timestamp and .xlsx.
                outputFileName = Path.ChangeExtension(outputFileName, outputExt);
            }

            // The result is kept only in memory, because this field is XmlIgnore and Open resets
            // it to an empty string.
            tmpDestinationFileName = outputFileName;
        }
     

    }

   
}
