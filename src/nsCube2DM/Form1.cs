/*
 * A Windows Forms window that turns sets of six cube-face images, single images or movie frames
 * into output images or a movie, with the image work done through Module1. The controls are copied
 * into fields by readSettings, and the Start button then launches worker threads that run
 * threadConvert. Each worker claims the next frame number under thread_lock, builds and checks the
 * input paths, loads and converts the frame, and either writes an image file or hands the frame to
 * timer1_Tick, which writes movie frames in order. Workers update the window only through
 * BeginInvoke. The preview buttons use the same load and convert path on the UI thread.
 */
namespace nsCube2DM {

	public partial class Form1 : System.Windows.Forms.Form {

		/// <summary>
		/// In the disposing path, the nested finally blocks make each step run even if an earlier
		/// one throws: the components, then the base form, then the 1x1 bgcolor bitmap. The
		/// finalizer path calls only the base, leaving bgcolor alone.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				try {
					DisposeComponents();
				} finally {
					try {
						base.Dispose(true);
					} finally {
						bgcolor.Dispose();
					}
				}
			} else {
				base.Dispose(false);
			}
		}
	private System.Windows.Forms.TextBox textBoxInputFolder;
	private System.Windows.Forms.Button buttonChooseInputFolder;
	private System.Windows.Forms.Button buttonChooseOutputFolder;
	private System.Windows.Forms.TextBox textBoxOutputFolder;
	private System.Windows.Forms.ComboBox comboBoxConversionType;
	private System.Windows.Forms.Button buttonStartStop;
	private System.Windows.Forms.Label labelCurrentFrame;
	private System.Windows.Forms.OpenFileDialog openFileDialog1;
	private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
	private System.Windows.Forms.TextBox textBoxOutputFileName;
	private System.Windows.Forms.Label labelInputFolder;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.Label labelConversionType;
	private System.Windows.Forms.Label label4;
	private System.Windows.Forms.TextBox textBoxInputFileName;
	private System.Windows.Forms.Label labelInputFileName;
	private System.Windows.Forms.Label labelStartNum;
	private System.Windows.Forms.Label labelEndNum;
	private System.Windows.Forms.NumericUpDown numericUpDownStartNum;
	private System.Windows.Forms.NumericUpDown numericUpDownEndNum;
	private System.Windows.Forms.Button buttonPreviewInput;
	private System.Windows.Forms.Button buttonPreviewOutput;
	private System.Windows.Forms.NumericUpDown numericUpDownCurrentFrame;
	private System.Windows.Forms.ComboBox comboBoxInputExtension;
	private System.Windows.Forms.ComboBox comboBoxFileNumFormat;
	private System.Windows.Forms.NumericUpDown numericUpDownZoomPreviewInput;
	private System.Windows.Forms.NumericUpDown numericUpDownZoomPreviewOutput;
	private System.Windows.Forms.NumericUpDown numericUpDownSizeImgTmp;
	private System.Windows.Forms.NumericUpDown numericUpDownSizeOutput;
	private System.Windows.Forms.Label label8;
	private System.Windows.Forms.Label label9;
	private System.Windows.Forms.Label label10;
	private System.Windows.Forms.Label label11;
	private System.Windows.Forms.ComboBox comboBoxInterpolationTmp2Output;
	private System.Windows.Forms.Label labelInterpolationTmp2Output;
	private System.Windows.Forms.ComboBox comboBoxInterpolationInputPreview;
	private System.Windows.Forms.ComboBox comboBoxInterpolationOutputPreview;
	private System.Windows.Forms.TextBox textBoxInputFileNameSeparator;
	private System.Windows.Forms.Label labelInputFileNameCamera;
	private System.Windows.Forms.CheckBox checkBoxInputPreviewSyncCurrent;
	private System.Windows.Forms.CheckBox checkBoxOutputPreviewSyncCurrent;
	private System.Windows.Forms.ComboBox comboBoxOutputFileNumFormat;
	private System.Windows.Forms.ComboBox comboBoxOutputExtension;
	private System.Windows.Forms.Timer timer1;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.NumericUpDown numericUpDownVPtheta;
	private System.Windows.Forms.NumericUpDown numericUpDownVPphi;
	private System.Windows.Forms.Label label3;
	private System.Windows.Forms.NumericUpDown numericUpDownVPxi;
	private System.Windows.Forms.Label label5;
	private System.Windows.Forms.NumericUpDown numericUpDownSizeOutputHeight;
	private System.Windows.Forms.Label label13;
	private System.Windows.Forms.ComboBox comboBoxOutputFormat;
	private System.Windows.Forms.Label label14;
	private System.Windows.Forms.NumericUpDown numericUpDownDMarea;
	private System.Windows.Forms.Label labelDMarea;
	private System.Windows.Forms.CheckBox checkBoxCircularMask;
	private System.Windows.Forms.Label labelPerspectiveAngle;
	private System.Windows.Forms.NumericUpDown numericUpDownPerspectiveAngle;
	private System.Windows.Forms.Label labelStopConversion;
	private System.Windows.Forms.Label labelStartConversion;
	private System.Windows.Forms.Label labelFileNotFound;
	private System.Windows.Forms.CheckBox checkBoxOutputMask;
	private System.Windows.Forms.Label labelInterpolationInput2Tmp;
	private System.Windows.Forms.ComboBox comboBoxInterpolationInput2Tmp;
	private System.Windows.Forms.Label labelVersion;
	private System.Windows.Forms.Label labelInputOffsetX;
	private System.Windows.Forms.NumericUpDown numericUpDownInputOffsetX;
	private System.Windows.Forms.NumericUpDown numericUpDownInputOffsetY;
	private System.Windows.Forms.Label labelInputOffsetY;
	private System.Windows.Forms.Button buttonLoadMovieFile;
	private System.Windows.Forms.Label labelMovieTotalFrames;
	private System.Windows.Forms.NumericUpDown numericUpDownOutputMovieFPS;
	private System.Windows.Forms.Label labelOutputMovieFPS;
	private System.Windows.Forms.Label labelAudioAttachment;
	private System.Windows.Forms.ComboBox comboBoxAudioAttachment;
	private System.Windows.Forms.Label label7;
	private System.Windows.Forms.Panel panelBGColor;
	private System.Windows.Forms.ColorDialog colorDialog1;
	private System.Windows.Forms.NumericUpDown numericUpDownThreadsTotal;
	private System.Windows.Forms.Label labelThreadsTotal;
	private System.Windows.Forms.Label labelSec;
	private System.Windows.Forms.NumericUpDown numericUpDownAngleOutput;
	private System.Windows.Forms.Label labelAngleOutput;
	private System.Windows.Forms.Panel panelInput;
	/// <summary>
	/// Owns timer1, which was created with this container, so DisposeComponents stops and frees the
	/// timer too.
	/// </summary>
	private System.ComponentModel.IContainer components;

	/// <summary>
	/// The input paths for the current frame. PrepareFileNamesFullPath writes them and
	/// isFileNamesExist reads them, both inside one thread_lock block in loadFrameImages, because
	/// workers and previews share them.
	/// </summary>
	private string filename_front;
	private string filename_top;
	private string filename_bottom;
	private string filename_left;
	private string filename_right;
	private string filename_back;
	private string filename_dm;

	/// <summary>
	/// 1 while a run is live and 0 after stopRun. Workers test it before claiming each frame, and
	/// posted progress callbacks test it too.
	/// </summary>
	private int thread_state;
	/// <summary>
	/// The next frame number to hand out. It is read and incremented only inside thread_lock, so
	/// each number goes to exactly one worker.
	/// </summary>
	private int current_num;
	/// <summary>
	/// Every worker overwrites these same timing marks, so threadSpeedShow shows the timings of
	/// whichever worker wrote last.
	/// </summary>
	private int tick_start;
	private int tick_filename;
	private int tick_fileload;
	private int tick_convert;
	private int tick_savestart;
	private int tick_end;
	/// <summary>
	/// Movie frames already written. Only timer1_Tick increments it; workers poll it before they
	/// finish.
	/// </summary>
	private int written_frames;
	/// <summary>
	/// -1 means idle or stopped. From 0 it counts workers that have finished, in threadFinalize.
	/// </summary>
	private int thread_terminate_count;

	/// <summary>
	/// Conversion combo index 0..15. Types 10..15 are movie inputs that convert like 4..9.
	/// </summary>
	private int conversionType;
	private int threads_total;
	private int start_num;
	private int end_num;
	private int file_num_format_idx;
	private string str_file_not_found;

	/// <summary>
	/// The 1..10 value from numericUpDownSizeImgTmp, passed straight to Module1.convert.
	/// </summary>
	private int tmpimg_mag;
	private int tmp2output_idx;
	private int outpreview_idx;
	private bool syncOutputPreview;
	private bool syncInputPreview;

	private int input_format_idx;
	private string str_input_folder;
	private string str_input_filename;
	private string str_input_separator;
	private string str_input_extension;
	private int output_file_num_format_idx;
	private int output_format_idx;
	private int output_extension_idx;
	private int output_size;
	private int output_height;
	private string str_output_folder;
	private string str_output_filename;
	private string str_output_extension;

	private int zoom_previewOutput;
	private int zoom_previewInput;
	private int interpolation_InPreview_idx;
	private int interpolation_OutPreview_idx;

	/// <summary>
	/// A 1x1 bitmap whose single pixel holds the run's background color. readSettings writes it and
	/// each worker reads it, both under thread_lock.
	/// </summary>
	private readonly System.Drawing.Bitmap bgcolor;
	/// <summary>
	/// Frame count of the last loaded movie, used as the start and end boxes' maximum.
	/// </summary>
	private int end_num_max;
	/// <summary>
	/// Index from comboBoxAudioAttachment, forced to 0 when the combo is disabled; 0 skips audio
	/// attachment.
	/// </summary>
	private int audio_attachment;

	private delegate void threadCurrentNumCountUpDel();
	/// <summary>
	/// Wraps threadFinalize so a worker can post it to the UI thread with BeginInvoke.
	/// </summary>
	private delegate void threadFinalizeDel();
	private delegate void threadSpeedShowDel();
	private delegate void threadStopDel();

	/// <summary>
	/// Guards current_num, the filename fields, movie_frames and the bgcolor pixel.
	/// </summary>
	private readonly object thread_lock = new object();
	/// <summary>
	/// The last run's workers, kept so Start and form close can Join them.
	/// </summary>
	private System.Threading.Thread[] threads;
	/// <summary>
	/// Snapshot of the numeric boxes taken by readSettings. Workers read these fields, not the
	/// controls.
	/// </summary>
	private double dm_area, vp_theta, vp_phi, vp_xi, offset_x, offset_y, angle_output;
	/// <summary>
	/// Converted frames waiting to be written, keyed by frame number. A frame belongs to the
	/// dictionary until timer1_Tick removes it, writes it and disposes it.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, System.Drawing.Bitmap> movie_frames;
	/// <summary>
	/// Non-null only while a movie output is open; each close sets it back to null.
	/// </summary>
	private System.Diagnostics.Process movie_writer;

		/// <summary>
		/// bgcolor is made after InitializeComponent. It starts as a blank 1x1 bitmap until
		/// readSettings sets its pixel.
		/// </summary>
		public Form1() {
			InitializeComponent();
			bgcolor = new System.Drawing.Bitmap(1, 1);
		}

		 void DisposeComponents()
		 {
			 if (components != null) components.Dispose();
		 }
		 #region Windows Form Designer generated code
		/// <summary>
		/// Creates the controls, applies the localized resources and wires the handlers. Most input
		/// controls route DragDrop and DragEnter to the movie-loading handlers. In the decimal
		/// literals, the fourth int holds the sign in bit 31 and the scale in bits 16-23. So
		/// {180,0,0,int.MinValue} is -180, and {1,0,0,65536} is 1 with scale 1, giving 0.1. The VP
		/// angle boxes therefore span -180..180, and the DM area and FPS boxes step by 0.1.
		/// </summary>
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.textBoxInputFolder = new System.Windows.Forms.TextBox();
			this.buttonChooseInputFolder = new System.Windows.Forms.Button();
			this.buttonChooseOutputFolder = new System.Windows.Forms.Button();
			this.textBoxOutputFolder = new System.Windows.Forms.TextBox();
			this.comboBoxConversionType = new System.Windows.Forms.ComboBox();
			this.buttonStartStop = new System.Windows.Forms.Button();
			this.labelCurrentFrame = new System.Windows.Forms.Label();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.textBoxOutputFileName = new System.Windows.Forms.TextBox();
			this.labelInputFolder = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.labelConversionType = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.textBoxInputFileName = new System.Windows.Forms.TextBox();
			this.labelInputFileName = new System.Windows.Forms.Label();
			this.labelStartNum = new System.Windows.Forms.Label();
			this.labelEndNum = new System.Windows.Forms.Label();
			this.numericUpDownStartNum = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownEndNum = new System.Windows.Forms.NumericUpDown();
			this.buttonPreviewInput = new System.Windows.Forms.Button();
			this.buttonPreviewOutput = new System.Windows.Forms.Button();
			this.numericUpDownCurrentFrame = new System.Windows.Forms.NumericUpDown();
			this.comboBoxInputExtension = new System.Windows.Forms.ComboBox();
			this.comboBoxFileNumFormat = new System.Windows.Forms.ComboBox();
			this.numericUpDownZoomPreviewInput = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownZoomPreviewOutput = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownSizeImgTmp = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownSizeOutput = new System.Windows.Forms.NumericUpDown();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.comboBoxInterpolationTmp2Output = new System.Windows.Forms.ComboBox();
			this.labelInterpolationTmp2Output = new System.Windows.Forms.Label();
			this.comboBoxInterpolationInputPreview = new System.Windows.Forms.ComboBox();
			this.comboBoxInterpolationOutputPreview = new System.Windows.Forms.ComboBox();
			this.textBoxInputFileNameSeparator = new System.Windows.Forms.TextBox();
			this.labelInputFileNameCamera = new System.Windows.Forms.Label();
			this.checkBoxInputPreviewSyncCurrent = new System.Windows.Forms.CheckBox();
			this.checkBoxOutputPreviewSyncCurrent = new System.Windows.Forms.CheckBox();
			this.comboBoxOutputFileNumFormat = new System.Windows.Forms.ComboBox();
			this.comboBoxOutputExtension = new System.Windows.Forms.ComboBox();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.label1 = new System.Windows.Forms.Label();
			this.numericUpDownVPtheta = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownVPphi = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.numericUpDownVPxi = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.numericUpDownSizeOutputHeight = new System.Windows.Forms.NumericUpDown();
			this.label13 = new System.Windows.Forms.Label();
			this.comboBoxOutputFormat = new System.Windows.Forms.ComboBox();
			this.label14 = new System.Windows.Forms.Label();
			this.numericUpDownDMarea = new System.Windows.Forms.NumericUpDown();
			this.labelDMarea = new System.Windows.Forms.Label();
			this.checkBoxCircularMask = new System.Windows.Forms.CheckBox();
			this.labelPerspectiveAngle = new System.Windows.Forms.Label();
			this.numericUpDownPerspectiveAngle = new System.Windows.Forms.NumericUpDown();
			this.labelStopConversion = new System.Windows.Forms.Label();
			this.labelStartConversion = new System.Windows.Forms.Label();
			this.labelFileNotFound = new System.Windows.Forms.Label();
			this.checkBoxOutputMask = new System.Windows.Forms.CheckBox();
			this.labelInterpolationInput2Tmp = new System.Windows.Forms.Label();
			this.comboBoxInterpolationInput2Tmp = new System.Windows.Forms.ComboBox();
			this.labelVersion = new System.Windows.Forms.Label();
			this.labelInputOffsetX = new System.Windows.Forms.Label();
			this.numericUpDownInputOffsetX = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownInputOffsetY = new System.Windows.Forms.NumericUpDown();
			this.labelInputOffsetY = new System.Windows.Forms.Label();
			this.buttonLoadMovieFile = new System.Windows.Forms.Button();
			this.labelMovieTotalFrames = new System.Windows.Forms.Label();
			this.numericUpDownOutputMovieFPS = new System.Windows.Forms.NumericUpDown();
			this.labelOutputMovieFPS = new System.Windows.Forms.Label();
			this.labelAudioAttachment = new System.Windows.Forms.Label();
			this.comboBoxAudioAttachment = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.panelBGColor = new System.Windows.Forms.Panel();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.numericUpDownThreadsTotal = new System.Windows.Forms.NumericUpDown();
			this.labelThreadsTotal = new System.Windows.Forms.Label();
			this.labelSec = new System.Windows.Forms.Label();
			this.numericUpDownAngleOutput = new System.Windows.Forms.NumericUpDown();
			this.labelAngleOutput = new System.Windows.Forms.Label();
			this.panelInput = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStartNum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownEndNum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCurrentFrame)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownZoomPreviewInput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownZoomPreviewOutput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSizeImgTmp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSizeOutput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownVPtheta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownVPphi)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownVPxi)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSizeOutputHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDMarea)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPerspectiveAngle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownInputOffsetX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownInputOffsetY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownOutputMovieFPS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownThreadsTotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownAngleOutput)).BeginInit();
			this.SuspendLayout();
			// 
			// textBoxInputFolder
			// 
			this.textBoxInputFolder.AllowDrop = true;
			resources.ApplyResources(this.textBoxInputFolder, "textBoxInputFolder");
			this.textBoxInputFolder.Name = "textBoxInputFolder";
			this.textBoxInputFolder.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonLoadMovieFile_DragDrop);
			this.textBoxInputFolder.DragEnter += new System.Windows.Forms.DragEventHandler(this.buttonLoadMovieFile_DragEnter);
			// 
			// buttonChooseInputFolder
			// 
			resources.ApplyResources(this.buttonChooseInputFolder, "buttonChooseInputFolder");
			this.buttonChooseInputFolder.Name = "buttonChooseInputFolder";
			this.buttonChooseInputFolder.UseVisualStyleBackColor = true;
			this.buttonChooseInputFolder.Click += new System.EventHandler(this.buttonChooseInputFolder_Click);
			// 
			// buttonChooseOutputFolder
			// 
			resources.ApplyResources(this.buttonChooseOutputFolder, "buttonChooseOutputFolder");
			this.buttonChooseOutputFolder.Name = "buttonChooseOutputFolder";
			this.buttonChooseOutputFolder.UseVisualStyleBackColor = true;
			this.buttonChooseOutputFolder.Click += new System.EventHandler(this.buttonChooseOutputFolder_Click);
			// 
			// textBoxOutputFolder
			// 
			resources.ApplyResources(this.textBoxOutputFolder, "textBoxOutputFolder");
			this.textBoxOutputFolder.Name = "textBoxOutputFolder";
			// 
			// comboBoxConversionType
			// 
			this.comboBoxConversionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxConversionType.DropDownWidth = 400;
			this.comboBoxConversionType.FormattingEnabled = true;
			this.comboBoxConversionType.Items.AddRange(new object[] {
				resources.GetString("comboBoxConversionType.Items"), 
					resources.GetString("comboBoxConversionType.Items1"), resources.GetString("comboBoxConversionType.Items2"), resources.GetString("comboBoxConversionType.Items3"), 
					resources.GetString("comboBoxConversionType.Items4"), resources.GetString("comboBoxConversionType.Items5"), resources.GetString("comboBoxConversionType.Items6"), 
					resources.GetString("comboBoxConversionType.Items7"), resources.GetString("comboBoxConversionType.Items8"), resources.GetString("comboBoxConversionType.Items9"), 
					resources.GetString("comboBoxConversionType.Items10"), resources.GetString("comboBoxConversionType.Items11"), resources.GetString("comboBoxConversionType.Items12"), 
					resources.GetString("comboBoxConversionType.Items13"), resources.GetString("comboBoxConversionType.Items14"), resources.GetString("comboBoxConversionType.Items15")
			});
			resources.ApplyResources(this.comboBoxConversionType, "comboBoxConversionType");
			this.comboBoxConversionType.Name = "comboBoxConversionType";
			this.comboBoxConversionType.SelectedIndexChanged += new System.EventHandler(this.comboBoxConversionType_SelectedIndexChanged);
			// 
			// buttonStartStop
			// 
			resources.ApplyResources(this.buttonStartStop, "buttonStartStop");
			this.buttonStartStop.Name = "buttonStartStop";
			this.buttonStartStop.UseVisualStyleBackColor = true;
			this.buttonStartStop.Click += new System.EventHandler(this.buttonStartStop_Click);
			// 
			// labelCurrentFrame
			// 
			resources.ApplyResources(this.labelCurrentFrame, "labelCurrentFrame");
			this.labelCurrentFrame.Name = "labelCurrentFrame";
			// 
			// openFileDialog1
			// 
			resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
			this.openFileDialog1.RestoreDirectory = true;
			// 
			// textBoxOutputFileName
			// 
			resources.ApplyResources(this.textBoxOutputFileName, "textBoxOutputFileName");
			this.textBoxOutputFileName.Name = "textBoxOutputFileName";
			// 
			// labelInputFolder
			// 
			this.labelInputFolder.AllowDrop = true;
			resources.ApplyResources(this.labelInputFolder, "labelInputFolder");
			this.labelInputFolder.Name = "labelInputFolder";
			this.labelInputFolder.UseWaitCursor = true;
			this.labelInputFolder.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonLoadMovieFile_DragDrop);
			this.labelInputFolder.DragEnter += new System.Windows.Forms.DragEventHandler(this.buttonLoadMovieFile_DragEnter);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// labelConversionType
			// 
			resources.ApplyResources(this.labelConversionType, "labelConversionType");
			this.labelConversionType.Name = "labelConversionType";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// textBoxInputFileName
			// 
			this.textBoxInputFileName.AllowDrop = true;
			resources.ApplyResources(this.textBoxInputFileName, "textBoxInputFileName");
			this.textBoxInputFileName.Name = "textBoxInputFileName";
			this.textBoxInputFileName.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonLoadMovieFile_DragDrop);
			this.textBoxInputFileName.DragEnter += new System.Windows.Forms.DragEventHandler(this.buttonLoadMovieFile_DragEnter);
			// 
			// labelInputFileName
			// 
			this.labelInputFileName.AllowDrop = true;
			resources.ApplyResources(this.labelInputFileName, "labelInputFileName");
			this.labelInputFileName.Name = "labelInputFileName";
			this.labelInputFileName.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonLoadMovieFile_DragDrop);
			this.labelInputFileName.DragEnter += new System.Windows.Forms.DragEventHandler(this.buttonLoadMovieFile_DragEnter);
			// 
			// labelStartNum
			// 
			resources.ApplyResources(this.labelStartNum, "labelStartNum");
			this.labelStartNum.Name = "labelStartNum";
			// 
			// labelEndNum
			// 
			resources.ApplyResources(this.labelEndNum, "labelEndNum");
			this.labelEndNum.Name = "labelEndNum";
			// 
			// numericUpDownStartNum
			// 
			resources.ApplyResources(this.numericUpDownStartNum, "numericUpDownStartNum");
			this.numericUpDownStartNum.Maximum = new decimal(new int[] {1000000, 0, 0, 0});
			this.numericUpDownStartNum.Name = "numericUpDownStartNum";
			this.numericUpDownStartNum.Value = new decimal(new int[] {1, 0, 0, 0});
			this.numericUpDownStartNum.ValueChanged += new System.EventHandler(this.numericUpDownStartNum_ValueChanged);
			// 
			// numericUpDownEndNum
			// 
			resources.ApplyResources(this.numericUpDownEndNum, "numericUpDownEndNum");
			this.numericUpDownEndNum.Maximum = new decimal(new int[] {1000000, 0, 0, 0});
			this.numericUpDownEndNum.Name = "numericUpDownEndNum";
			this.numericUpDownEndNum.Value = new decimal(new int[] {1, 0, 0, 0});
			this.numericUpDownEndNum.ValueChanged += new System.EventHandler(this.numericUpDownEndNum_ValueChanged);
			// 
			// buttonPreviewInput
			// 
			resources.ApplyResources(this.buttonPreviewInput, "buttonPreviewInput");
			this.buttonPreviewInput.Name = "buttonPreviewInput";
			this.buttonPreviewInput.UseVisualStyleBackColor = true;
			this.buttonPreviewInput.Click += new System.EventHandler(this.buttonPreviewInput_Click);
			// 
			// buttonPreviewOutput
			// 
			resources.ApplyResources(this.buttonPreviewOutput, "buttonPreviewOutput");
			this.buttonPreviewOutput.Name = "buttonPreviewOutput";
			this.buttonPreviewOutput.UseVisualStyleBackColor = true;
			this.buttonPreviewOutput.Click += new System.EventHandler(this.buttonPreviewOutput_Click);
			// 
			// numericUpDownCurrentFrame
			// 
			resources.ApplyResources(this.numericUpDownCurrentFrame, "numericUpDownCurrentFrame");
			this.numericUpDownCurrentFrame.Maximum = new decimal(new int[] {1000000, 0, 0, 0});
			this.numericUpDownCurrentFrame.Name = "numericUpDownCurrentFrame";
			this.numericUpDownCurrentFrame.Value = new decimal(new int[] {1, 0, 0, 0});
			this.numericUpDownCurrentFrame.ValueChanged += new System.EventHandler(this.numericUpDownCurrentFrame_ValueChanged);
			// 
			// comboBoxInputExtension
			// 
			this.comboBoxInputExtension.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxInputExtension.FormattingEnabled = true;
			this.comboBoxInputExtension.Items.AddRange(new object[] {
				resources.GetString("comboBoxInputExtension.Items"), 
					resources.GetString("comboBoxInputExtension.Items1"), resources.GetString("comboBoxInputExtension.Items2"), resources.GetString("comboBoxInputExtension.Items3"), 
					resources.GetString("comboBoxInputExtension.Items4"), resources.GetString("comboBoxInputExtension.Items5"), resources.GetString("comboBoxInputExtension.Items6"), 
					resources.GetString("comboBoxInputExtension.Items7")
			});
			resources.ApplyResources(this.comboBoxInputExtension, "comboBoxInputExtension");
			this.comboBoxInputExtension.Name = "comboBoxInputExtension";
			// 
			// comboBoxFileNumFormat
			// 
			this.comboBoxFileNumFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFileNumFormat.FormattingEnabled = true;
			this.comboBoxFileNumFormat.Items.AddRange(new object[] {resources.GetString("comboBoxFileNumFormat.Items"), 
				resources.GetString("comboBoxFileNumFormat.Items1"), resources.GetString("comboBoxFileNumFormat.Items2"), resources.GetString("comboBoxFileNumFormat.Items3"), 
				resources.GetString("comboBoxFileNumFormat.Items4"), resources.GetString("comboBoxFileNumFormat.Items5"), resources.GetString("comboBoxFileNumFormat.Items6"), 
				resources.GetString("comboBoxFileNumFormat.Items7")});
			resources.ApplyResources(this.comboBoxFileNumFormat, "comboBoxFileNumFormat");
			this.comboBoxFileNumFormat.Name = "comboBoxFileNumFormat";
			this.comboBoxFileNumFormat.SelectedIndexChanged += new System.EventHandler(this.comboBoxFileNumFormat_SelectedIndexChanged);
			// 
			// numericUpDownZoomPreviewInput
			// 
			resources.ApplyResources(this.numericUpDownZoomPreviewInput, "numericUpDownZoomPreviewInput");
			this.numericUpDownZoomPreviewInput.Maximum = new decimal(new int[] {1600, 0, 0, 0});
			this.numericUpDownZoomPreviewInput.Minimum = new decimal(new int[] {10, 0, 0, 0});
			this.numericUpDownZoomPreviewInput.Name = "numericUpDownZoomPreviewInput";
			this.numericUpDownZoomPreviewInput.Value = new decimal(new int[] {20, 0, 0, 0});
			this.numericUpDownZoomPreviewInput.ValueChanged += new System.EventHandler(this.numericUpDownZoomPreviewInput_ValueChanged);
			// 
			// numericUpDownZoomPreviewOutput
			// 
			resources.ApplyResources(this.numericUpDownZoomPreviewOutput, "numericUpDownZoomPreviewOutput");
			this.numericUpDownZoomPreviewOutput.Maximum = new decimal(new int[] {400, 0, 0, 0});
			this.numericUpDownZoomPreviewOutput.Minimum = new decimal(new int[] {10, 0, 0, 0});
			this.numericUpDownZoomPreviewOutput.Name = "numericUpDownZoomPreviewOutput";
			this.numericUpDownZoomPreviewOutput.Value = new decimal(new int[] {100, 0, 0, 0});
			this.numericUpDownZoomPreviewOutput.ValueChanged += new System.EventHandler(this.numericUpDownZoomPreviewOutput_ValueChanged);
			// 
			// numericUpDownSizeImgTmp
			// 
			resources.ApplyResources(this.numericUpDownSizeImgTmp, "numericUpDownSizeImgTmp");
			this.numericUpDownSizeImgTmp.Maximum = new decimal(new int[] {10, 0, 0, 0});
			this.numericUpDownSizeImgTmp.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.numericUpDownSizeImgTmp.Name = "numericUpDownSizeImgTmp";
			this.numericUpDownSizeImgTmp.Value = new decimal(new int[] {1, 0, 0, 0});
			this.numericUpDownSizeImgTmp.ValueChanged += new System.EventHandler(this.numericUpDownSizeImgTmp_ValueChanged);
			// 
			// numericUpDownSizeOutput
			// 
			resources.ApplyResources(this.numericUpDownSizeOutput, "numericUpDownSizeOutput");
			this.numericUpDownSizeOutput.Maximum = new decimal(new int[] {10000, 0, 0, 0});
			this.numericUpDownSizeOutput.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.numericUpDownSizeOutput.Name = "numericUpDownSizeOutput";
			this.numericUpDownSizeOutput.Value = new decimal(new int[] {500, 0, 0, 0});
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// comboBoxInterpolationTmp2Output
			// 
			this.comboBoxInterpolationTmp2Output.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBoxInterpolationTmp2Output, "comboBoxInterpolationTmp2Output");
			this.comboBoxInterpolationTmp2Output.FormattingEnabled = true;
			this.comboBoxInterpolationTmp2Output.Items.AddRange(new object[] {resources.GetString("comboBoxInterpolationTmp2Output.Items"), 
				resources.GetString("comboBoxInterpolationTmp2Output.Items1"), resources.GetString("comboBoxInterpolationTmp2Output.Items2"), 
				resources.GetString("comboBoxInterpolationTmp2Output.Items3"), resources.GetString("comboBoxInterpolationTmp2Output.Items4")});
			this.comboBoxInterpolationTmp2Output.Name = "comboBoxInterpolationTmp2Output";
			// 
			// labelInterpolationTmp2Output
			// 
			resources.ApplyResources(this.labelInterpolationTmp2Output, "labelInterpolationTmp2Output");
			this.labelInterpolationTmp2Output.Name = "labelInterpolationTmp2Output";
			// 
			// comboBoxInterpolationInputPreview
			// 
			this.comboBoxInterpolationInputPreview.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxInterpolationInputPreview.FormattingEnabled = true;
			this.comboBoxInterpolationInputPreview.Items.AddRange(new object[] {resources.GetString("comboBoxInterpolationInputPreview.Items"), 
				resources.GetString("comboBoxInterpolationInputPreview.Items1"), resources.GetString("comboBoxInterpolationInputPreview.Items2"), 
				resources.GetString("comboBoxInterpolationInputPreview.Items3"), resources.GetString("comboBoxInterpolationInputPreview.Items4")});
			resources.ApplyResources(this.comboBoxInterpolationInputPreview, "comboBoxInterpolationInputPreview");
			this.comboBoxInterpolationInputPreview.Name = "comboBoxInterpolationInputPreview";
			this.comboBoxInterpolationInputPreview.SelectedIndexChanged += new System.EventHandler(this.comboBoxInterpolationInputPreview_SelectedIndexChanged);
			// 
			// comboBoxInterpolationOutputPreview
			// 
			this.comboBoxInterpolationOutputPreview.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxInterpolationOutputPreview.FormattingEnabled = true;
			this.comboBoxInterpolationOutputPreview.Items.AddRange(new object[] {resources.GetString("comboBoxInterpolationOutputPreview.Items"), 
				resources.GetString("comboBoxInterpolationOutputPreview.Items1"), resources.GetString("comboBoxInterpolationOutputPreview.Items2"), 
				resources.GetString("comboBoxInterpolationOutputPreview.Items3"), resources.GetString("comboBoxInterpolationOutputPreview.Items4")});
			resources.ApplyResources(this.comboBoxInterpolationOutputPreview, "comboBoxInterpolationOutputPreview");
			this.comboBoxInterpolationOutputPreview.Name = "comboBoxInterpolationOutputPreview";
			this.comboBoxInterpolationOutputPreview.SelectedIndexChanged += new System.EventHandler(this.comboBoxInterpolationOutputPreview_SelectedIndexChanged);
			// 
			// textBoxInputFileNameSeparator
			// 
			resources.ApplyResources(this.textBoxInputFileNameSeparator, "textBoxInputFileNameSeparator");
			this.textBoxInputFileNameSeparator.Name = "textBoxInputFileNameSeparator";
			// 
			// labelInputFileNameCamera
			// 
			resources.ApplyResources(this.labelInputFileNameCamera, "labelInputFileNameCamera");
			this.labelInputFileNameCamera.Name = "labelInputFileNameCamera";
			// 
			// checkBoxInputPreviewSyncCurrent
			// 
			resources.ApplyResources(this.checkBoxInputPreviewSyncCurrent, "checkBoxInputPreviewSyncCurrent");
			this.checkBoxInputPreviewSyncCurrent.Name = "checkBoxInputPreviewSyncCurrent";
			this.checkBoxInputPreviewSyncCurrent.UseVisualStyleBackColor = true;
			this.checkBoxInputPreviewSyncCurrent.CheckedChanged += new System.EventHandler(this.checkBoxInputPreviewSyncCurrent_CheckedChanged);
			// 
			// checkBoxOutputPreviewSyncCurrent
			// 
			resources.ApplyResources(this.checkBoxOutputPreviewSyncCurrent, "checkBoxOutputPreviewSyncCurrent");
			this.checkBoxOutputPreviewSyncCurrent.Name = "checkBoxOutputPreviewSyncCurrent";
			this.checkBoxOutputPreviewSyncCurrent.UseVisualStyleBackColor = true;
			this.checkBoxOutputPreviewSyncCurrent.CheckedChanged += new System.EventHandler(this.checkBoxOutputPreviewSyncCurrent_CheckedChanged);
			// 
			// comboBoxOutputFileNumFormat
			// 
			this.comboBoxOutputFileNumFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxOutputFileNumFormat.FormattingEnabled = true;
			this.comboBoxOutputFileNumFormat.Items.AddRange(new object[] {resources.GetString("comboBoxOutputFileNumFormat.Items"), 
				resources.GetString("comboBoxOutputFileNumFormat.Items1"), resources.GetString("comboBoxOutputFileNumFormat.Items2"), 
				resources.GetString("comboBoxOutputFileNumFormat.Items3"), resources.GetString("comboBoxOutputFileNumFormat.Items4"), 
				resources.GetString("comboBoxOutputFileNumFormat.Items5"), resources.GetString("comboBoxOutputFileNumFormat.Items6"), 
				resources.GetString("comboBoxOutputFileNumFormat.Items7")});
			resources.ApplyResources(this.comboBoxOutputFileNumFormat, "comboBoxOutputFileNumFormat");
			this.comboBoxOutputFileNumFormat.Name = "comboBoxOutputFileNumFormat";
			// 
			// comboBoxOutputExtension
			// 
			this.comboBoxOutputExtension.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxOutputExtension.FormattingEnabled = true;
			this.comboBoxOutputExtension.Items.AddRange(new object[] {resources.GetString("comboBoxOutputExtension.Items"), 
				resources.GetString("comboBoxOutputExtension.Items1"), resources.GetString("comboBoxOutputExtension.Items2"), 
				resources.GetString("comboBoxOutputExtension.Items3"), resources.GetString("comboBoxOutputExtension.Items4"), 
				resources.GetString("comboBoxOutputExtension.Items5"), resources.GetString("comboBoxOutputExtension.Items6"), 
				resources.GetString("comboBoxOutputExtension.Items7"), resources.GetString("comboBoxOutputExtension.Items8"), 
				resources.GetString("comboBoxOutputExtension.Items9")});
			resources.ApplyResources(this.comboBoxOutputExtension, "comboBoxOutputExtension");
			this.comboBoxOutputExtension.Name = "comboBoxOutputExtension";
			this.comboBoxOutputExtension.SelectedIndexChanged += new System.EventHandler(this.comboBoxOutputExtension_SelectedIndexChanged);
			// 
			// timer1
			// 
			this.timer1.Interval = 40;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// numericUpDownVPtheta
			// 
			resources.ApplyResources(this.numericUpDownVPtheta, "numericUpDownVPtheta");
			this.numericUpDownVPtheta.Maximum = new decimal(new int[] {180, 0, 0, 0});
			this.numericUpDownVPtheta.Minimum = new decimal(new int[] {180, 0, 0, int.MinValue});
			this.numericUpDownVPtheta.Name = "numericUpDownVPtheta";
			this.numericUpDownVPtheta.ValueChanged += new System.EventHandler(this.numericUpDownVPtheta_ValueChanged);
			// 
			// numericUpDownVPphi
			// 
			resources.ApplyResources(this.numericUpDownVPphi, "numericUpDownVPphi");
			this.numericUpDownVPphi.Maximum = new decimal(new int[] {180, 0, 0, 0});
			this.numericUpDownVPphi.Minimum = new decimal(new int[] {180, 0, 0, int.MinValue});
			this.numericUpDownVPphi.Name = "numericUpDownVPphi";
			this.numericUpDownVPphi.ValueChanged += new System.EventHandler(this.numericUpDownVPphi_ValueChanged);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// numericUpDownVPxi
			// 
			resources.ApplyResources(this.numericUpDownVPxi, "numericUpDownVPxi");
			this.numericUpDownVPxi.Maximum = new decimal(new int[] {180, 0, 0, 0});
			this.numericUpDownVPxi.Minimum = new decimal(new int[] {180, 0, 0, int.MinValue});
			this.numericUpDownVPxi.Name = "numericUpDownVPxi";
			this.numericUpDownVPxi.ValueChanged += new System.EventHandler(this.numericUpDownVPxi_ValueChanged);
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// numericUpDownSizeOutputHeight
			// 
			resources.ApplyResources(this.numericUpDownSizeOutputHeight, "numericUpDownSizeOutputHeight");
			this.numericUpDownSizeOutputHeight.Maximum = new decimal(new int[] {10000, 0, 0, 0});
			this.numericUpDownSizeOutputHeight.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.numericUpDownSizeOutputHeight.Name = "numericUpDownSizeOutputHeight";
			this.numericUpDownSizeOutputHeight.Value = new decimal(new int[] {500, 0, 0, 0});
			this.numericUpDownSizeOutputHeight.ValueChanged += new System.EventHandler(this.numericUpDownSizeOutputHeight_ValueChanged);
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			// 
			// comboBoxOutputFormat
			// 
			this.comboBoxOutputFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxOutputFormat.FormattingEnabled = true;
			this.comboBoxOutputFormat.Items.AddRange(new object[] {resources.GetString("comboBoxOutputFormat.Items"), 
				resources.GetString("comboBoxOutputFormat.Items1"), resources.GetString("comboBoxOutputFormat.Items2"), resources.GetString("comboBoxOutputFormat.Items3")});
			resources.ApplyResources(this.comboBoxOutputFormat, "comboBoxOutputFormat");
			this.comboBoxOutputFormat.Name = "comboBoxOutputFormat";
			this.comboBoxOutputFormat.SelectedIndexChanged += new System.EventHandler(this.comboBoxOutputFormat_SelectedIndexChanged);
			// 
			// label14
			// 
			resources.ApplyResources(this.label14, "label14");
			this.label14.Name = "label14";
			// 
			// numericUpDownDMarea
			// 
			this.numericUpDownDMarea.DecimalPlaces = 2;
			resources.ApplyResources(this.numericUpDownDMarea, "numericUpDownDMarea");
			this.numericUpDownDMarea.Increment = new decimal(new int[] {1, 0, 0, 65536});
			this.numericUpDownDMarea.Maximum = new decimal(new int[] {360, 0, 0, 0});
			this.numericUpDownDMarea.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.numericUpDownDMarea.Name = "numericUpDownDMarea";
			this.numericUpDownDMarea.Tag = "";
			this.numericUpDownDMarea.Value = new decimal(new int[] {180, 0, 0, 0});
			// 
			// labelDMarea
			// 
			resources.ApplyResources(this.labelDMarea, "labelDMarea");
			this.labelDMarea.Name = "labelDMarea";
			// 
			// checkBoxCircularMask
			// 
			resources.ApplyResources(this.checkBoxCircularMask, "checkBoxCircularMask");
			this.checkBoxCircularMask.Name = "checkBoxCircularMask";
			this.checkBoxCircularMask.UseVisualStyleBackColor = true;
			this.checkBoxCircularMask.CheckedChanged += new System.EventHandler(this.checkBoxCircularMask_CheckedChanged);
			// 
			// labelPerspectiveAngle
			// 
			resources.ApplyResources(this.labelPerspectiveAngle, "labelPerspectiveAngle");
			this.labelPerspectiveAngle.Name = "labelPerspectiveAngle";
			// 
			// numericUpDownPerspectiveAngle
			// 
			resources.ApplyResources(this.numericUpDownPerspectiveAngle, "numericUpDownPerspectiveAngle");
			this.numericUpDownPerspectiveAngle.Maximum = new decimal(new int[] {179, 0, 0, 0});
			this.numericUpDownPerspectiveAngle.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.numericUpDownPerspectiveAngle.Name = "numericUpDownPerspectiveAngle";
			this.numericUpDownPerspectiveAngle.Value = new decimal(new int[] {60, 0, 0, 0});
			this.numericUpDownPerspectiveAngle.ValueChanged += new System.EventHandler(this.numericUpDownPerspectiveAngle_ValueChanged);
			// 
			// labelStopConversion
			// 
			resources.ApplyResources(this.labelStopConversion, "labelStopConversion");
			this.labelStopConversion.Name = "labelStopConversion";
			// 
			// labelStartConversion
			// 
			resources.ApplyResources(this.labelStartConversion, "labelStartConversion");
			this.labelStartConversion.Name = "labelStartConversion";
			// 
			// labelFileNotFound
			// 
			resources.ApplyResources(this.labelFileNotFound, "labelFileNotFound");
			this.labelFileNotFound.Name = "labelFileNotFound";
			// 
			// checkBoxOutputMask
			// 
			resources.ApplyResources(this.checkBoxOutputMask, "checkBoxOutputMask");
			this.checkBoxOutputMask.Name = "checkBoxOutputMask";
			this.checkBoxOutputMask.UseVisualStyleBackColor = true;
			this.checkBoxOutputMask.CheckedChanged += new System.EventHandler(this.checkBoxOutputMask_CheckedChanged);
			// 
			// labelInterpolationInput2Tmp
			// 
			resources.ApplyResources(this.labelInterpolationInput2Tmp, "labelInterpolationInput2Tmp");
			this.labelInterpolationInput2Tmp.Name = "labelInterpolationInput2Tmp";
			// 
			// comboBoxInterpolationInput2Tmp
			// 
			this.comboBoxInterpolationInput2Tmp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxInterpolationInput2Tmp.FormattingEnabled = true;
			this.comboBoxInterpolationInput2Tmp.Items.AddRange(new object[] {resources.GetString("comboBoxInterpolationInput2Tmp.Items"), 
				resources.GetString("comboBoxInterpolationInput2Tmp.Items1")});
			resources.ApplyResources(this.comboBoxInterpolationInput2Tmp, "comboBoxInterpolationInput2Tmp");
			this.comboBoxInterpolationInput2Tmp.Name = "comboBoxInterpolationInput2Tmp";
			this.comboBoxInterpolationInput2Tmp.SelectedIndexChanged += new System.EventHandler(this.comboBoxInterpolationInput2Tmp_SelectedIndexChanged);
			// 
			// labelVersion
			// 
			resources.ApplyResources(this.labelVersion, "labelVersion");
			this.labelVersion.Name = "labelVersion";
			// 
			// labelInputOffsetX
			// 
			resources.ApplyResources(this.labelInputOffsetX, "labelInputOffsetX");
			this.labelInputOffsetX.Name = "labelInputOffsetX";
			// 
			// numericUpDownInputOffsetX
			// 
			resources.ApplyResources(this.numericUpDownInputOffsetX, "numericUpDownInputOffsetX");
			this.numericUpDownInputOffsetX.Maximum = new decimal(new int[] {10000, 0, 0, 0});
			this.numericUpDownInputOffsetX.Minimum = new decimal(new int[] {10000, 0, 0, int.MinValue});
			this.numericUpDownInputOffsetX.Name = "numericUpDownInputOffsetX";
			// 
			// numericUpDownInputOffsetY
			// 
			resources.ApplyResources(this.numericUpDownInputOffsetY, "numericUpDownInputOffsetY");
			this.numericUpDownInputOffsetY.Maximum = new decimal(new int[] {10000, 0, 0, 0});
			this.numericUpDownInputOffsetY.Minimum = new decimal(new int[] {10000, 0, 0, int.MinValue});
			this.numericUpDownInputOffsetY.Name = "numericUpDownInputOffsetY";
			// 
			// labelInputOffsetY
			// 
			resources.ApplyResources(this.labelInputOffsetY, "labelInputOffsetY");
			this.labelInputOffsetY.Name = "labelInputOffsetY";
			// 
			// buttonLoadMovieFile
			// 
			this.buttonLoadMovieFile.AllowDrop = true;
			resources.ApplyResources(this.buttonLoadMovieFile, "buttonLoadMovieFile");
			this.buttonLoadMovieFile.Name = "buttonLoadMovieFile";
			this.buttonLoadMovieFile.UseVisualStyleBackColor = true;
			this.buttonLoadMovieFile.Click += new System.EventHandler(this.buttonLoadMovieFile_Click);
			this.buttonLoadMovieFile.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonLoadMovieFile_DragDrop);
			this.buttonLoadMovieFile.DragEnter += new System.Windows.Forms.DragEventHandler(this.buttonLoadMovieFile_DragEnter);
			// 
			// labelMovieTotalFrames
			// 
			resources.ApplyResources(this.labelMovieTotalFrames, "labelMovieTotalFrames");
			this.labelMovieTotalFrames.Name = "labelMovieTotalFrames";
			// 
			// numericUpDownOutputMovieFPS
			// 
			this.numericUpDownOutputMovieFPS.DecimalPlaces = 1;
			resources.ApplyResources(this.numericUpDownOutputMovieFPS, "numericUpDownOutputMovieFPS");
			this.numericUpDownOutputMovieFPS.Increment = new decimal(new int[] {1, 0, 0, 65536});
			this.numericUpDownOutputMovieFPS.Maximum = new decimal(new int[] {240, 0, 0, 0});
			this.numericUpDownOutputMovieFPS.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.numericUpDownOutputMovieFPS.Name = "numericUpDownOutputMovieFPS";
			this.numericUpDownOutputMovieFPS.Value = new decimal(new int[] {30, 0, 0, 0});
			// 
			// labelOutputMovieFPS
			// 
			resources.ApplyResources(this.labelOutputMovieFPS, "labelOutputMovieFPS");
			this.labelOutputMovieFPS.Name = "labelOutputMovieFPS";
			// 
			// labelAudioAttachment
			// 
			resources.ApplyResources(this.labelAudioAttachment, "labelAudioAttachment");
			this.labelAudioAttachment.Name = "labelAudioAttachment";
			// 
			// comboBoxAudioAttachment
			// 
			this.comboBoxAudioAttachment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAudioAttachment.FormattingEnabled = true;
			this.comboBoxAudioAttachment.Items.AddRange(new object[] {resources.GetString("comboBoxAudioAttachment.Items"), 
				resources.GetString("comboBoxAudioAttachment.Items1"), resources.GetString("comboBoxAudioAttachment.Items2")});
			resources.ApplyResources(this.comboBoxAudioAttachment, "comboBoxAudioAttachment");
			this.comboBoxAudioAttachment.Name = "comboBoxAudioAttachment";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// panelBGColor
			// 
			this.panelBGColor.BackColor = System.Drawing.Color.Black;
			this.panelBGColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelBGColor.ForeColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.panelBGColor, "panelBGColor");
			this.panelBGColor.Name = "panelBGColor";
			this.panelBGColor.Click += new System.EventHandler(this.panelBGColor_Click);
			// 
			// numericUpDownThreadsTotal
			// 
			resources.ApplyResources(this.numericUpDownThreadsTotal, "numericUpDownThreadsTotal");
			this.numericUpDownThreadsTotal.Maximum = new decimal(new int[] {8, 0, 0, 0});
			this.numericUpDownThreadsTotal.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.numericUpDownThreadsTotal.Name = "numericUpDownThreadsTotal";
			this.numericUpDownThreadsTotal.Value = new decimal(new int[] {2, 0, 0, 0});
			// 
			// labelThreadsTotal
			// 
			resources.ApplyResources(this.labelThreadsTotal, "labelThreadsTotal");
			this.labelThreadsTotal.Name = "labelThreadsTotal";
			// 
			// labelSec
			// 
			resources.ApplyResources(this.labelSec, "labelSec");
			this.labelSec.Name = "labelSec";
			// 
			// numericUpDownAngleOutput
			// 
			this.numericUpDownAngleOutput.DecimalPlaces = 1;
			resources.ApplyResources(this.numericUpDownAngleOutput, "numericUpDownAngleOutput");
			this.numericUpDownAngleOutput.Maximum = new decimal(new int[] {360, 0, 0, 0});
			this.numericUpDownAngleOutput.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.numericUpDownAngleOutput.Name = "numericUpDownAngleOutput";
			this.numericUpDownAngleOutput.Value = new decimal(new int[] {180, 0, 0, 0});
			// 
			// labelAngleOutput
			// 
			resources.ApplyResources(this.labelAngleOutput, "labelAngleOutput");
			this.labelAngleOutput.Name = "labelAngleOutput";
			// 
			// panelInput
			// 
			this.panelInput.AllowDrop = true;
			resources.ApplyResources(this.panelInput, "panelInput");
			this.panelInput.Name = "panelInput";
			this.panelInput.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonLoadMovieFile_DragDrop);
			this.panelInput.DragEnter += new System.Windows.Forms.DragEventHandler(this.buttonLoadMovieFile_DragEnter);
			// 
			// Form1
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.numericUpDownAngleOutput);
			this.Controls.Add(this.labelSec);
			this.Controls.Add(this.numericUpDownThreadsTotal);
			this.Controls.Add(this.labelThreadsTotal);
			this.Controls.Add(this.panelBGColor);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.comboBoxAudioAttachment);
			this.Controls.Add(this.labelOutputMovieFPS);
			this.Controls.Add(this.numericUpDownOutputMovieFPS);
			this.Controls.Add(this.labelMovieTotalFrames);
			this.Controls.Add(this.buttonLoadMovieFile);
			this.Controls.Add(this.labelInputOffsetY);
			this.Controls.Add(this.numericUpDownInputOffsetY);
			this.Controls.Add(this.numericUpDownInputOffsetX);
			this.Controls.Add(this.labelInputOffsetX);
			this.Controls.Add(this.labelVersion);
			this.Controls.Add(this.comboBoxInterpolationInput2Tmp);
			this.Controls.Add(this.labelInterpolationInput2Tmp);
			this.Controls.Add(this.checkBoxOutputMask);
			this.Controls.Add(this.numericUpDownSizeOutput);
			this.Controls.Add(this.labelFileNotFound);
			this.Controls.Add(this.labelStartConversion);
			this.Controls.Add(this.labelStopConversion);
			this.Controls.Add(this.numericUpDownPerspectiveAngle);
			this.Controls.Add(this.comboBoxConversionType);
			this.Controls.Add(this.labelPerspectiveAngle);
			this.Controls.Add(this.checkBoxCircularMask);
			this.Controls.Add(this.numericUpDownDMarea);
			this.Controls.Add(this.textBoxInputFileName);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.comboBoxOutputFormat);
			this.Controls.Add(this.numericUpDownSizeImgTmp);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.numericUpDownSizeOutputHeight);
			this.Controls.Add(this.numericUpDownVPxi);
			this.Controls.Add(this.numericUpDownVPphi);
			this.Controls.Add(this.numericUpDownVPtheta);
			this.Controls.Add(this.comboBoxOutputFileNumFormat);
			this.Controls.Add(this.comboBoxOutputExtension);
			this.Controls.Add(this.checkBoxOutputPreviewSyncCurrent);
			this.Controls.Add(this.checkBoxInputPreviewSyncCurrent);
			this.Controls.Add(this.labelInputFileNameCamera);
			this.Controls.Add(this.textBoxInputFileNameSeparator);
			this.Controls.Add(this.comboBoxInterpolationOutputPreview);
			this.Controls.Add(this.comboBoxInterpolationInputPreview);
			this.Controls.Add(this.labelInterpolationTmp2Output);
			this.Controls.Add(this.comboBoxInterpolationTmp2Output);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.numericUpDownZoomPreviewOutput);
			this.Controls.Add(this.numericUpDownZoomPreviewInput);
			this.Controls.Add(this.comboBoxFileNumFormat);
			this.Controls.Add(this.comboBoxInputExtension);
			this.Controls.Add(this.numericUpDownCurrentFrame);
			this.Controls.Add(this.buttonPreviewOutput);
			this.Controls.Add(this.buttonPreviewInput);
			this.Controls.Add(this.numericUpDownEndNum);
			this.Controls.Add(this.numericUpDownStartNum);
			this.Controls.Add(this.labelEndNum);
			this.Controls.Add(this.labelStartNum);
			this.Controls.Add(this.labelInputFileName);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.labelConversionType);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.labelInputFolder);
			this.Controls.Add(this.textBoxOutputFileName);
			this.Controls.Add(this.labelCurrentFrame);
			this.Controls.Add(this.buttonStartStop);
			this.Controls.Add(this.buttonChooseOutputFolder);
			this.Controls.Add(this.textBoxOutputFolder);
			this.Controls.Add(this.buttonChooseInputFolder);
			this.Controls.Add(this.textBoxInputFolder);
			this.Controls.Add(this.labelDMarea);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.labelAngleOutput);
			this.Controls.Add(this.labelAudioAttachment);
			this.Controls.Add(this.panelInput);
			this.Name = "Form1";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
			this.Load += new System.EventHandler(this.Form1_Load);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStartNum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownEndNum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCurrentFrame)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownZoomPreviewInput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownZoomPreviewOutput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSizeImgTmp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSizeOutput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownVPtheta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownVPphi)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownVPxi)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSizeOutputHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDMarea)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPerspectiveAngle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownInputOffsetX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownInputOffsetY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownOutputMovieFPS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownThreadsTotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownAngleOutput)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
/// <summary>
/// The open dialog is used with CheckFileExists off so a new output name can be typed. The chosen
/// path is split into folder, bare name and extension, and the extension picks the format combo
/// index. For example, "out.MP4" gives index 8 because the comparisons ignore case. Indexes 8 and
/// above are read elsewhere as movie output. An extension not in the list leaves the combo
/// unchanged. Setting SelectedIndex also rechecks the audio option through
/// comboBoxOutputExtension_SelectedIndexChanged.
/// </summary>
private void buttonChooseOutputFolder_Click(object sender, System.EventArgs e) {
	openFileDialog1.Filter = "";
	openFileDialog1.CheckFileExists = false;
	if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
		textBoxOutputFolder.Text = System.IO.Path.GetDirectoryName(openFileDialog1.FileName);
		textBoxOutputFileName.Text = System.IO.Path.GetFileNameWithoutExtension(openFileDialog1.FileName);
		string oute = System.IO.Path.GetExtension(openFileDialog1.FileName);
		if (string.Compare(oute, ".png", true) == 0) {
			comboBoxOutputExtension.SelectedIndex = 0;
		} else if (string.Compare(oute, ".bmp", true) == 0) {
			comboBoxOutputExtension.SelectedIndex = 1;
		} else if (string.Compare(oute, ".jpg", true) == 0) {
			comboBoxOutputExtension.SelectedIndex = 2;
		} else if (string.Compare(oute, ".jpeg", true) == 0) {
			comboBoxOutputExtension.SelectedIndex = 3;
		} else if (string.Compare(oute, ".tif", true) == 0) {
			comboBoxOutputExtension.SelectedIndex = 4;
		} else if (string.Compare(oute, ".tiff", true) == 0) {
			comboBoxOutputExtension.SelectedIndex = 5;
		} else if (string.Compare(oute, ".jp2", true) == 0) {
			comboBoxOutputExtension.SelectedIndex = 6;
		} else if (string.Compare(oute, ".ppm", true) == 0) {
			comboBoxOutputExtension.SelectedIndex = 7;
		} else if (string.Compare(oute, ".mp4", true) == 0) {
			comboBoxOutputExtension.SelectedIndex = 8;
		} else if (string.Compare(oute, ".avi", true) == 0) {
			comboBoxOutputExtension.SelectedIndex = 9;
		}
	}
}
private void numericUpDownCurrentFrame_ValueChanged(object sender, System.EventArgs e) {
	// While the button shows the stop text, workers advance this box through
	// threadCurrentNumCountUp, and no preview is redrawn.
	if (buttonStartStop.Text != labelStopConversion.Text) {
		if (checkBoxInputPreviewSyncCurrent.Checked) {
			buttonPreviewInput_Click(sender, e);
		}
		if (checkBoxOutputPreviewSyncCurrent.Checked) {
			buttonPreviewOutput_Click(sender, e);
		}
	}
}
private void comboBoxOutputFormat_SelectedIndexChanged(object sender, System.EventArgs e) {
	// Index 0 turns off the mask and output angle and leaves the width editable. Indexes 2 and 3
	// enable everything. Index 1, and -1 for no selection, lock the width box and copy the height
	// into it; numericUpDownSizeOutputHeight_ValueChanged keeps that copy current for index 1.
	switch (comboBoxOutputFormat.SelectedIndex) {
		case 0:
			checkBoxOutputMask.Enabled = false;
			numericUpDownAngleOutput.Enabled = false;
			labelAngleOutput.Enabled = false;
			numericUpDownSizeOutput.Enabled = true;
			break;
		case 2:
		case 3:
			checkBoxOutputMask.Enabled = true;
			numericUpDownAngleOutput.Enabled = true;
			labelAngleOutput.Enabled = true;
			numericUpDownSizeOutput.Enabled = true;
			break;
		default:
			checkBoxOutputMask.Enabled = true;
			numericUpDownAngleOutput.Enabled = true;
			labelAngleOutput.Enabled = true;
			numericUpDownSizeOutput.Enabled = false;
			numericUpDownSizeOutput.Text = numericUpDownSizeOutputHeight.Text;
			break;
	}
}
private void comboBoxFileNumFormat_SelectedIndexChanged(object sender, System.EventArgs e) {
	// Index 0 means the file names carry no number, so the start and end boxes are disabled.
	// readSettings then runs a single frame for image inputs.
	if (comboBoxFileNumFormat.SelectedIndex != 0) {
		labelStartNum.Enabled = true;
		labelEndNum.Enabled = true;
		numericUpDownStartNum.Enabled = true;
		numericUpDownEndNum.Enabled = true;
	} else {
		labelStartNum.Enabled = false;
		labelEndNum.Enabled = false;
		numericUpDownStartNum.Enabled = false;
		numericUpDownEndNum.Enabled = false;
	}
}
/// <summary>
/// Index 1 gives the plain number: 0 gives "0", 12 gives "12". Index 4 with n = 7 gives
/// "0007". Index 0 or any unknown index returns an empty string.
/// </summary>
private string getCurrentNumberString(int file_num_format_idx, int n) {
	string str;
	switch (file_num_format_idx) {
	case 1: str = n.ToString("0"); break;
	case 2: str = n.ToString("00"); break;
	case 3: str = n.ToString("000"); break;
	case 4: str = n.ToString("0000"); break;
	case 5: str = n.ToString("00000"); break;
	case 6: str = n.ToString("000000"); break;
	case 7: str = n.ToString("0000000"); break;
	default: str = ""; break;
	}
	return str;
}
/// <summary>
/// Builds the full input paths for frame current_num into the filename fields and hands each one
/// back as a newly allocated ANSI copy from StringToHGlobalAnsi. Types 4-15 fill only fname_dm; the
/// other types fill the six face pointers. ReleaseFileNamesFullPath must be called with the same
/// conversionType to free exactly these copies.
/// </summary>
private unsafe void PrepareFileNamesFullPath(
						sbyte** fname_dm,
						sbyte** fname_front,
						sbyte** fname_top,
						sbyte** fname_bottom,
						sbyte** fname_left,
						sbyte** fname_right,
						sbyte** fname_back,
						int current_num) {
	// For example, with input_format_idx 4 and frame 12, str is "0012". With index 0 it is empty,
	// so names carry no number.
	string str = getCurrentNumberString(input_format_idx, current_num);
	switch (conversionType) {
		case 2:
			// Camera-numbered layout with the camera first: frame 12 at format 4 gives
			// folder\C1_0012 plus the extension for the front face, up to C6_ for the back face.
			filename_front = str_input_folder + "\\C1_" + str + str_input_extension;
			filename_top = str_input_folder + "\\C2_" + str + str_input_extension;
			filename_bottom = str_input_folder + "\\C3_" + str + str_input_extension;
			filename_left = str_input_folder + "\\C4_" + str + str_input_extension;
			filename_right = str_input_folder + "\\C5_" + str + str_input_extension;
			filename_back = str_input_folder + "\\C6_" + str + str_input_extension;
			*fname_back = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(filename_back).ToPointer();
			*fname_front = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(filename_front).ToPointer();
			*fname_top = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(filename_top).ToPointer();
			*fname_bottom = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(filename_bottom).ToPointer();
			*fname_left = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(filename_left).ToPointer();
			*fname_right = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(filename_right).ToPointer();
			break;
		case 3:
			// Camera-numbered layout with the frame first: frame 12 at format 4 gives
			// folder\C0012_1 plus the extension, up to _6.
			filename_front = str_input_folder + "\\C" + str + "_1" + str_input_extension;
			filename_top = str_input_folder + "\\C" + str + "_2" + str_input_extension;
			filename_bottom = str_input_folder + "\\C" + str + "_3" + str_input_extension;
			filename_left = str_input_folder + "\\C" + str + "_4" + str_input_extension;
			filename_right = str_input_folder + "\\C" + str + "_5" + str_input_extension;
			filename_back = str_input_folder + "\\C" + str + "_6" + str_input_extension;
			*fname_back = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(filename_back).ToPointer();
			*fname_front = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(filename_front).ToPointer();
			*fname_top = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(filename_top).ToPointer();
			*fname_bottom = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(filename_bottom).ToPointer();
			*fname_left = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(filename_left).ToPointer();
			*fname_right = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(filename_right).ToPointer();
			break;
		case 4:
		case 5:
		case 6:
		case 7:
		case 8:
		case 9:
			// One image per frame: the base name followed directly by the number, as in
			// folder\dome0012.png.
			filename_dm = str_input_folder + "\\" + str_input_filename + str + str_input_extension;
			*fname_dm = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(filename_dm).ToPointer();
			break;
		case 10:
		case 11:
		case 12:
		case 13:
		case 14:
		case 15:
			// Movie input: the path is the movie file itself, with no number, because the frame is
			// picked by index when it is read.
			filename_dm = str_input_folder + "\\" + str_input_filename;
			*fname_dm = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(filename_dm).ToPointer();
			break;
		default:
			filename_front = str_input_folder + "\\" + str_input_filename + "@front" + str_input_separator + str + str_input_extension;
			filename_top = str_input_folder + "\\" + str_input_filename + "@top" + str_input_separator + str + str_input_extension;
			filename_bottom = str_input_folder + "\\" + str_input_filename + "@bottom" + str_input_separator + str + str_input_extension;
			filename_left = str_input_folder + "\\" + str_input_filename + "@left" + str_input_separator + str + str_input_extension;
			filename_right = str_input_folder + "\\" + str_input_filename + "@right" + str_input_separator + str + str_input_extension;
			filename_back = str_input_folder + "\\" + str_input_filename + "@back" + str_input_separator + str + str_input_extension;
			*fname_back = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(filename_back).ToPointer();
			*fname_front = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(filename_front).ToPointer();
			*fname_top = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(filename_top).ToPointer();
			*fname_bottom = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(filename_bottom).ToPointer();
			*fname_left = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(filename_left).ToPointer();
			*fname_right = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(filename_right).ToPointer();
			break;
	}
}
private unsafe void ReleaseFileNamesFullPath(
						sbyte** fname_dm,
						sbyte** fname_front,
						sbyte** fname_top,
						sbyte** fname_bottom,
						sbyte** fname_left,
						sbyte** fname_right,
						sbyte** fname_back) {
	// Frees exactly the pointers the matching case of PrepareFileNamesFullPath allocated. The
	// six-face branch covers types 0..3.
	switch (conversionType) {
		case 4:
		case 5:
		case 6:
		case 7:
		case 8:
		case 9:
		case 10:
		case 11:
		case 12:
		case 13:
		case 14:
		case 15:
			System.Runtime.InteropServices.Marshal.FreeHGlobal(new System.IntPtr(*fname_dm));
			break;
		default:
			System.Runtime.InteropServices.Marshal.FreeHGlobal(new System.IntPtr(*fname_back));
			System.Runtime.InteropServices.Marshal.FreeHGlobal(new System.IntPtr(*fname_front));
			System.Runtime.InteropServices.Marshal.FreeHGlobal(new System.IntPtr(*fname_top));
			System.Runtime.InteropServices.Marshal.FreeHGlobal(new System.IntPtr(*fname_bottom));
			System.Runtime.InteropServices.Marshal.FreeHGlobal(new System.IntPtr(*fname_left));
			System.Runtime.InteropServices.Marshal.FreeHGlobal(new System.IntPtr(*fname_right));
			break;
	}
}
private bool isFileNamesExist() {
	bool isOK = true;
	// Uses the paths last built by PrepareFileNamesFullPath, so it must run after that call and
	// under the same lock.
	switch (conversionType) {
		case 4:
		case 5:
		case 6:
		case 7:
		case 8:
		case 9:
		case 10:
		case 11:
		case 12:
		case 13:
		case 14:
		case 15:
			if (!System.IO.File.Exists(filename_dm)) isOK = false;
			break;
		default:
			isOK = isOK && System.IO.File.Exists(filename_front);
			isOK = isOK && System.IO.File.Exists(filename_top);
			isOK = isOK && System.IO.File.Exists(filename_bottom);
			isOK = isOK && System.IO.File.Exists(filename_left);
			isOK = isOK && System.IO.File.Exists(filename_right);
			// For type 1 a missing back face is allowed: the condition is false and isOK stays as
			// it was. Every other face type requires the back face.
			if (conversionType != 1 || System.IO.File.Exists(filename_back)) isOK = isOK && System.IO.File.Exists(filename_back);
			break;
	}
	return isOK;
}
/// <summary>
/// Maps a combo index to the interpolation code passed on. Indexes 2 and 3 are swapped (2 gives 3,
/// 3 gives 2), so reordering the combo items breaks this. Any index outside 0..4, including -1 for
/// no selection, gives 0.
/// </summary>
private int getCVinterpolation(int index) {
	switch (index) {
		case 0: return 0;
		case 1: return 1;
		case 2: return 3;
		case 3: return 2;
		case 4: return 4;
	}
	return 0;
}
private void panelBGColor_Click(object sender, System.EventArgs e) {
	// The choice is kept only in the panel's BackColor. Previews read it from there, and
	// readSettings copies it into bgcolor for a run.
	if (colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
		panelBGColor.BackColor = colorDialog1.Color;
	}
}
private void numericUpDownStartNum_ValueChanged(object sender, System.EventArgs e) {
	// Audio can be attached only when a movie input (type 10 or above) goes to a movie output
	// (extension 8 or above) over its whole range. After loadMovieFile sets 1..300 for a 300-frame
	// movie, start 1 and end 300 enable it; end 299 disables it.
	if (comboBoxConversionType.SelectedIndex >= 10) {
		if (comboBoxOutputExtension.SelectedIndex >= 8) {
			if (numericUpDownStartNum.Value == numericUpDownStartNum.Minimum
				&& numericUpDownEndNum.Value == numericUpDownEndNum.Maximum) {
				labelAudioAttachment.Enabled = true;
				comboBoxAudioAttachment.Enabled = true;
			}
			else {
				labelAudioAttachment.Enabled = false;
				comboBoxAudioAttachment.Enabled = false;
			}
		} else {
			labelAudioAttachment.Enabled = false;
			comboBoxAudioAttachment.Enabled = false;
		}
	} else {
		labelAudioAttachment.Enabled = false;
		comboBoxAudioAttachment.Enabled = false;
	}
}
private void numericUpDownEndNum_ValueChanged(object sender, System.EventArgs e) {
	// Same rule as numericUpDownStartNum_ValueChanged, rechecked whenever the end changes.
	if (comboBoxConversionType.SelectedIndex >= 10) {
		if (comboBoxOutputExtension.SelectedIndex >= 8) {
			if (numericUpDownStartNum.Value == numericUpDownStartNum.Minimum
				&& numericUpDownEndNum.Value == numericUpDownEndNum.Maximum) {
				labelAudioAttachment.Enabled = true;
				comboBoxAudioAttachment.Enabled = true;
			}
			else {
				labelAudioAttachment.Enabled = false;
				comboBoxAudioAttachment.Enabled = false;
			}
		} else {
			labelAudioAttachment.Enabled = false;
			comboBoxAudioAttachment.Enabled = false;
		}
	} else {
		labelAudioAttachment.Enabled = false;
		comboBoxAudioAttachment.Enabled = false;
	}
}
private void numericUpDownZoomPreviewInput_ValueChanged(object sender, System.EventArgs e) {
	// Fields mirror these preview settings; the preview buttons read the fields, not the controls.
	zoom_previewInput = (int)numericUpDownZoomPreviewInput.Value;
}
private void numericUpDownZoomPreviewOutput_ValueChanged(object sender, System.EventArgs e) {
	zoom_previewOutput = (int)numericUpDownZoomPreviewOutput.Value;
}
private void comboBoxInterpolationInputPreview_SelectedIndexChanged(object sender, System.EventArgs e) {
	interpolation_InPreview_idx = comboBoxInterpolationInputPreview.SelectedIndex;
}
private void comboBoxInterpolationOutputPreview_SelectedIndexChanged(object sender, System.EventArgs e) {
	interpolation_OutPreview_idx = comboBoxInterpolationOutputPreview.SelectedIndex;
}
private void checkBoxInputPreviewSyncCurrent_CheckedChanged(object sender, System.EventArgs e) {
	syncInputPreview = checkBoxInputPreviewSyncCurrent.Checked;
}
private void checkBoxOutputPreviewSyncCurrent_CheckedChanged(object sender, System.EventArgs e) {
	syncOutputPreview = checkBoxOutputPreviewSyncCurrent.Checked;
}
private void buttonLoadMovieFile_DragEnter(object sender, System.Windows.Forms.DragEventArgs e) {
	// Only file drops are accepted. buttonLoadMovieFile_DragDrop then reads the file list.
	if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop)) {
		e.Effect = System.Windows.Forms.DragDropEffects.All;
	} else {
		e.Effect = System.Windows.Forms.DragDropEffects.None;
	}
}
/// <summary>
/// Runs on the UI thread through BeginInvoke. The check keeps the box from passing the end box, and
/// since the button shows the stop text, the ValueChanged it raises draws no preview.
/// </summary>
private void threadCurrentNumCountUp() {
	if (numericUpDownCurrentFrame.Value < numericUpDownEndNum.Value) {
		numericUpDownCurrentFrame.Value += 1;
	}
}
private void threadSpeedShow() {
	// The differences between the shared tick marks, shown as ms. For example, start 100, fileload
	// 130, convert 180, savestart 180 and end 220 give "120ms/frame (load:30ms, conv:50ms,
	// resize&save:40ms)".
	base.Text = "Cube2DMx64  " + (tick_end - tick_start).ToString() + "ms/frame"
					+ " (load:" + (tick_fileload - tick_start).ToString()
					+ "ms, conv:" + (tick_convert - tick_fileload).ToString()
					+ "ms, resize&save:" + (tick_end - tick_savestart).ToString()
					+ "ms)";
}
private void threadStop() {
	// Steps the frame box back by one unless it sits at the end box or at its minimum.
	if (numericUpDownCurrentFrame.Value < numericUpDownEndNum.Value &&
		numericUpDownCurrentFrame.Value > numericUpDownCurrentFrame.Minimum) {
		numericUpDownCurrentFrame.Value -= 1;
	}
	buttonStartStop.Text = labelStartConversion.Text;
	base.Text = labelVersion.Text;
	timer1.Enabled = false;
	// Resetting the count to -1 means the workers' later threadFinalize calls do not report a
	// finished run. With 2 workers, -1 goes to 0 and then 1, never reaching 2.
	thread_terminate_count = -1;
}
private void threadFinalize() {
	// Runs once per worker on the UI thread. After Start set the count to 0, two workers bring it
	// to 1 and then 2, and the second call reports. The elapsed value is floor(diff / 10) / 100: a
	// clock difference of 12345 gives floor(1234.5) = 1234, shown as 12.34.
	if (++thread_terminate_count >= threads_total) {
		buttonStartStop.Text = labelStartConversion.Text;
		thread_terminate_count = -1;
		double sec = System.Math.Floor((Module1.clock() - Module1.thread_start) / 10.0) / 100.0;
		base.Text = labelVersion.Text + " (" + sec + labelSec.Text + ")";
	}
}
private void threadAudioAttach() {
	// The total is end minus start plus 1: start 1 and end 300 give "(300 / 300)".
	base.Text = "Cube2DMx64 (" + written_frames + " / " + ((int)numericUpDownEndNum.Value - (int)numericUpDownStartNum.Value + 1) + ") audio attaching...";
}
/// <summary>
/// Cube2DM's start state, plus this window's own controls. Setting SelectedIndex fires the
/// handlers, which set the matching fields; the fields that ValueChanged does not fill from the
/// designer's values are copied here.
/// </summary>
private void Form1_Load(object sender, System.EventArgs e) {
	comboBoxInputExtension.SelectedIndex = 0;
	// Each SelectedIndex set here raises its handler, so the layout, interpolation fields and
	// audio state are set through the same code that user changes run.
	comboBoxConversionType.SelectedIndex = 0;
	comboBoxOutputExtension.SelectedIndex = 0;
	comboBoxInterpolationTmp2Output.SelectedIndex = 1;
	comboBoxInterpolationOutputPreview.SelectedIndex = 1;
	comboBoxInterpolationInputPreview.SelectedIndex = 1;
	comboBoxAudioAttachment.SelectedIndex = 0;
	// Index 1 is the dome master: the width box is locked and follows the height.
	comboBoxOutputFormat.SelectedIndex = 1;
	comboBoxFileNumFormat.SelectedIndex = 0;
	comboBoxOutputFileNumFormat.SelectedIndex = 0;

	checkBoxCircularMask.Checked = true;
	Module1.circularMask = 1;
	Module1.inputPerspective = (float)numericUpDownPerspectiveAngle.Value;
	zoom_previewInput = (int)numericUpDownZoomPreviewInput.Value;
	zoom_previewOutput = (int)numericUpDownZoomPreviewOutput.Value;
	tmpimg_mag = (int)numericUpDownSizeImgTmp.Value;
	// Marks the form idle, so timer1_Tick turns itself off if it fires without a movie.
	thread_terminate_count = -1;

	textBoxInputFolder.Text = System.Windows.Forms.Application.StartupPath;
	folderBrowserDialog1.SelectedPath = System.Windows.Forms.Application.StartupPath;
	// Raises comboBoxInterpolationInput2Tmp_SelectedIndexChanged, which sets Module1.interpolation
	// to 0.
	comboBoxInterpolationInput2Tmp.SelectedIndex = 0;
	base.Text = labelVersion.Text;
}
private void buttonChooseInputFolder_Click(object sender, System.EventArgs e) {
	if (folderBrowserDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
		textBoxInputFolder.Text = folderBrowserDialog1.SelectedPath;
	}
}
/// <summary>
/// Cube2DM's layouts: cube names with a camera label, the C-numbered names, the DM area with the
/// circular mask (4, 5, 6, 8) and the perspective angle (7). Type 9 shows neither, and the movie
/// types 10-15 show what 4-9 show.
/// </summary>
private void comboBoxConversionType_SelectedIndexChanged(object sender, System.EventArgs e) {
	int type = comboBoxConversionType.SelectedIndex;
	// Movie types reuse the layout of their image twin: 12 becomes 6.
	if (type >= 10) type -= 6;
	bool cube = type < 4;
	bool cameraNumbered = type == 2 || type == 3;
	bool dm = type == 4 || type == 5 || type == 6 || type == 8;
	bool perspective = type == 7;
	textBoxInputFileName.Width = cube ? 120 : 215;
	textBoxInputFileName.Enabled = !cameraNumbered;
	textBoxInputFileNameSeparator.Visible = cube;
	textBoxInputFileNameSeparator.Enabled = cube && !cameraNumbered;
	labelInputFileNameCamera.Text = cube ? "@front" : "";
	labelInputFileNameCamera.Visible = cube;
	labelInputFileNameCamera.Enabled = cube && !cameraNumbered;
	// Width depends on which extra fields share the row: 355 for camera-numbered, 170 beside the
	// DM fields, 245 beside the perspective angle, otherwise 361.
	comboBoxConversionType.Width = cameraNumbered ? 355 : dm ? 170 : perspective ? 245 : 361;
	numericUpDownDMarea.Enabled = numericUpDownDMarea.Visible = dm;
	labelDMarea.Visible = labelDMarea.Enabled = dm;
	checkBoxCircularMask.Visible = checkBoxCircularMask.Enabled = dm;
	labelPerspectiveAngle.Visible = labelPerspectiveAngle.Enabled = perspective;
	numericUpDownPerspectiveAngle.Visible = numericUpDownPerspectiveAngle.Enabled = perspective;
	// Audio is offered for movie types only.
	numericUpDownStartNum_ValueChanged(sender, e);
}
private void checkBoxCircularMask_CheckedChanged(object sender, System.EventArgs e) {
	// Module1 takes these flags as 1 or 0 ints. They are set from the UI thread whenever the box
	// changes, not only at Start.
	Module1.circularMask = checkBoxCircularMask.Checked ? 1 : 0;
}
private void numericUpDownPerspectiveAngle_ValueChanged(object sender, System.EventArgs e) {
	Module1.inputPerspective = (float)numericUpDownPerspectiveAngle.Value;
}
private void checkBoxOutputMask_CheckedChanged(object sender, System.EventArgs e) {
	Module1.outputMask = checkBoxOutputMask.Checked ? 1 : 0;
}
private void comboBoxInterpolationInput2Tmp_SelectedIndexChanged(object sender, System.EventArgs e) {
	// Any index other than 0 gives 1.
	Module1.interpolation = comboBoxInterpolationInput2Tmp.SelectedIndex == 0 ? 0 : 1;
}
private void numericUpDownSizeImgTmp_ValueChanged(object sender, System.EventArgs e) {
	tmpimg_mag = (int)numericUpDownSizeImgTmp.Value;
}
/// <summary>In output format 1 (dome master) the width follows the height.</summary>
private void numericUpDownSizeOutputHeight_ValueChanged(object sender, System.EventArgs e) {
	if (comboBoxOutputFormat.SelectedIndex == 1) {
		numericUpDownSizeOutput.Value = numericUpDownSizeOutputHeight.Value;
	}
}
private void numericUpDownVPtheta_ValueChanged(object sender, System.EventArgs e) {
	// The three view angles redraw the output preview live when its sync box is checked, using the
	// field set by the check box handler.
	if (syncOutputPreview) buttonPreviewOutput_Click(sender, e);
}
private void numericUpDownVPphi_ValueChanged(object sender, System.EventArgs e) {
	if (syncOutputPreview) buttonPreviewOutput_Click(sender, e);
}
private void numericUpDownVPxi_ValueChanged(object sender, System.EventArgs e) {
	if (syncOutputPreview) buttonPreviewOutput_Click(sender, e);
}
private void comboBoxOutputExtension_SelectedIndexChanged(object sender, System.EventArgs e) {
	// Changing between image and movie output can change whether audio is offered.
	numericUpDownStartNum_ValueChanged(sender, e);
}
/// <summary>
/// Copies the controls into the fields that the workers read. With no number in the names, an
/// image run is the one file, once; a movie keeps its range.
/// </summary>
private void readSettings() {
	conversionType = comboBoxConversionType.SelectedIndex;
	threads_total = (int)numericUpDownThreadsTotal.Value;
	file_num_format_idx = input_format_idx = comboBoxFileNumFormat.SelectedIndex;
	start_num = (int)numericUpDownStartNum.Value;
	// With no number in names (index 0) and an image input, end_num equals start_num, so one frame
	// runs. For example, type 3 with start 5 runs only frame 5, while type 12 keeps the end box.
	end_num = (file_num_format_idx == 0 && conversionType < 10) ? start_num : (int)numericUpDownEndNum.Value;
	str_file_not_found = labelFileNotFound.Text;
	str_input_folder = textBoxInputFolder.Text;
	str_input_filename = textBoxInputFileName.Text;
	str_input_separator = textBoxInputFileNameSeparator.Text;
	str_input_extension = comboBoxInputExtension.Text;
	output_file_num_format_idx = comboBoxOutputFileNumFormat.SelectedIndex;
	output_format_idx = comboBoxOutputFormat.SelectedIndex;
	output_extension_idx = comboBoxOutputExtension.SelectedIndex;
	output_size = (int)numericUpDownSizeOutput.Value;
	output_height = (int)numericUpDownSizeOutputHeight.Value;
	str_output_folder = textBoxOutputFolder.Text;
	str_output_filename = textBoxOutputFileName.Text;
	str_output_extension = comboBoxOutputExtension.Text;
	tmp2output_idx = comboBoxInterpolationTmp2Output.SelectedIndex;
	// A disabled combo counts as no audio, whatever it shows.
	audio_attachment = comboBoxAudioAttachment.Enabled ? comboBoxAudioAttachment.SelectedIndex : 0;
	dm_area = (double)numericUpDownDMarea.Value;
	vp_theta = (double)numericUpDownVPtheta.Value;
	vp_phi = (double)numericUpDownVPphi.Value;
	vp_xi = (double)numericUpDownVPxi.Value;
	offset_x = (double)numericUpDownInputOffsetX.Value;
	offset_y = (double)numericUpDownInputOffsetY.Value;
	angle_output = (double)numericUpDownAngleOutput.Value;
	// Workers read this pixel under the same lock, so the write and read cannot overlap.
	lock (thread_lock) {
		bgcolor.SetPixel(0, 0, panelBGColor.BackColor);
	}
}
/// <summary>
/// Builds frame n's names and checks them under one lock, reads the images from the names that
/// PrepareFileNamesFullPath made, and frees them. Returns null, with the missing file's name,
/// when a file is missing.
/// </summary>
private unsafe System.Drawing.Bitmap[] loadFrameImages(int n, out string missing) {
	sbyte* fname_dm = null, fname_front = null, fname_top = null, fname_bottom = null, fname_left = null, fname_right = null, fname_back = null;
	// Building and checking the names share one lock because both touch the shared filename
	// fields, and workers and previews can run together.
	lock (thread_lock) {
		PrepareFileNamesFullPath(&fname_dm, &fname_front, &fname_top, &fname_bottom, &fname_left, &fname_right, &fname_back, n);
		// For six-face types the first missing face in front, top, bottom, left, right, back order
		// is reported. A type 1 set missing only its back face passes the check, so missing stays
		// null.
		missing = isFileNamesExist() ? null : conversionType >= 4 ? filename_dm
			: System.Array.Find(new string[] { filename_front, filename_top, filename_bottom, filename_left, filename_right, filename_back }, f => !System.IO.File.Exists(f));
	}
	System.Drawing.Bitmap[] images = null;
	try {
		if (missing != null) {
		} else if (conversionType >= 10) {
			// Movie frame n is read from the movie path by index.
			images = new System.Drawing.Bitmap[] { Module1.movieFrame(new string(fname_dm), n) };
		} else if (conversionType >= 4) {
			images = new System.Drawing.Bitmap[] { Module1.imread(new string(fname_dm)) };
		} else {
			// new string(sbyte*) reads each ANSI copy back before the finally frees it.
			string[] faces = { new string(fname_front), new string(fname_top), new string(fname_bottom), new string(fname_left), new string(fname_right), new string(fname_back) };
			images = new System.Drawing.Bitmap[6];
			for (int i = 0; i < 6; i++) {
				// Only the optional back face of type 1 can be missing here.
				if (System.IO.File.Exists(faces[i])) images[i] = Module1.imread(faces[i]);
			}
		}
	} finally {
		// Runs even when a read throws, so the unmanaged copies are always freed here.
		ReleaseFileNamesFullPath(&fname_dm, &fname_front, &fname_top, &fname_bottom, &fname_left, &fname_right, &fname_back);
	}
	return images;
}
private System.Drawing.Bitmap convertFrameImages(System.Drawing.Bitmap[] images, System.Drawing.Color bg) {
	// Movie types are passed as their image twin: 11 becomes 5. The interpolation index goes
	// through getCVinterpolation.
	return Module1.convert(conversionType >= 10 ? conversionType - 6 : conversionType, images, output_format_idx,
		output_size, output_height, angle_output, dm_area, vp_theta, vp_phi, vp_xi, offset_x, offset_y, bg,
		tmpimg_mag, getCVinterpolation(tmp2output_idx));
}
/// <summary>The current frame's images; null, with the missing name or the error in the title, when a file cannot be read.</summary>
private System.Drawing.Bitmap[] loadPreviewImages() {
	// During a run the settings are not reread, so the fields the workers use stay fixed.
	if (buttonStartStop.Text != labelStopConversion.Text) readSettings();
	string missing;
	try {
		System.Drawing.Bitmap[] images = loadFrameImages((int)numericUpDownCurrentFrame.Value, out missing);
		if (images == null) base.Text = str_file_not_found + missing;
		return images;
	} catch (System.Exception ex) {
		base.Text = ex.Message;
		return null;
	}
}
private void buttonPreviewInput_Click(object sender, System.EventArgs e) {
	System.Drawing.Bitmap[] images = loadPreviewImages();
	if (images == null) return;
	// Six faces are combined by Module1.cross on the panel's color; a single image is shown as it
	// is.
	System.Drawing.Bitmap shown = images.Length == 6 ? Module1.cross(images, panelBGColor.BackColor) : images[0];
	Module1.preview("Input", shown, zoom_previewInput, getCVinterpolation(interpolation_InPreview_idx));
	shown.Dispose();
	foreach (System.Drawing.Bitmap image in images) if (image != null) image.Dispose();
}
private void buttonPreviewOutput_Click(object sender, System.EventArgs e) {
	System.Drawing.Bitmap[] images = loadPreviewImages();
	if (images == null) return;
	// The output is disposed when the preview call returns, and the input images after that.
	using (System.Drawing.Bitmap output = convertFrameImages(images, panelBGColor.BackColor)) {
		Module1.preview("Output", output, zoom_previewOutput, getCVinterpolation(interpolation_OutPreview_idx));
	}
	foreach (System.Drawing.Bitmap image in images) if (image != null) image.Dispose();
}
/// <summary>
/// Start reads the settings and starts threads_total workers; pressed during a run, it ends the
/// run. Workers of an ended run finish their frame first.
/// </summary>
private void buttonStartStop_Click(object sender, System.EventArgs e) {
	if (buttonStartStop.Text == labelStopConversion.Text) {
		stopRun();
		return;
	}
	// The previous run's workers are joined before the shared fields are reset. DoEvents then runs
	// the callbacks they posted, so a late threadFinalize cannot count toward the new run.
	if (threads != null) {
		foreach (System.Threading.Thread t in threads) t.Join();
		System.Windows.Forms.Application.DoEvents();
	}
	readSettings();
	current_num = start_num;
	written_frames = 0;
	thread_terminate_count = 0;
	movie_frames = new System.Collections.Generic.Dictionary<int, System.Drawing.Bitmap>();
	// Movie output is opened at the chosen FPS and output size before any worker starts, so
	// workers see movie_writer set.
	if (output_extension_idx >= 8) {
		movie_writer = Module1.movieOpen(str_output_folder + "\\" + str_output_filename + str_output_extension,
			(double)numericUpDownOutputMovieFPS.Value, output_size, output_height);
	}
	Module1.thread_start = Module1.clock();
	buttonStartStop.Text = labelStopConversion.Text;
	numericUpDownCurrentFrame.Value = start_num;
	// Set before the threads start, because each worker exits at once if it reads anything but 1.
	thread_state = 1;
	timer1.Enabled = true;
	threads = new System.Threading.Thread[threads_total];
	for (int i = 0; i < threads_total; i++) {
		threads[i] = new System.Threading.Thread(threadConvert);
		// Background threads do not keep the process alive after the window closes.
		threads[i].IsBackground = true;
		threads[i].Start();
	}
}
private void stopRun() {
	// Cleared first so workers stop claiming frames. Frames still in movie_frames are not written.
	thread_state = 0;
	threadStop();
	if (movie_writer != null) {
		Module1.movieClose(movie_writer);
		movie_writer = null;
	}
}
/// <summary>
/// One worker: takes the next frame, reads, converts and writes it (movie frames are handed to
/// timer1_Tick), and reports through the delegates.
/// </summary>
private void threadConvert() {
	System.Drawing.Color bg;
	lock (thread_lock) {
		// The color is read once, so a worker keeps one background for its whole run.
		bg = bgcolor.GetPixel(0, 0);
	}
	while (thread_state == 1) {
		int n;
		lock (thread_lock) {
			// Claiming under the lock hands out each number once. For example, two workers with
			// frames 1..4 take 1, 2, 3 and 4 in whatever order they arrive, so frames can finish
			// out of order.
			if (current_num > end_num) break;
			n = current_num++;
		}
		tick_start = Module1.clock();
		string missing;
		try {
			System.Drawing.Bitmap[] images = loadFrameImages(n, out missing);
			if (images != null) {
				tick_fileload = Module1.clock();
				System.Drawing.Bitmap output = convertFrameImages(images, bg);
				foreach (System.Drawing.Bitmap image in images) if (image != null) image.Dispose();
				tick_convert = Module1.clock();
				tick_savestart = Module1.clock();
				if (output_extension_idx >= 8) {
					lock (thread_lock) {
						// The frame now belongs to the dictionary; timer1_Tick writes and disposes
						// it in frame order.
						movie_frames[n] = output;
					}
				} else {
					// The output name is folder, name, then the number in the output format, then
					// the extension: frame 7 at format 3 gives out007.png.
					Module1.imwrite(str_output_folder + "\\" + str_output_filename + getCurrentNumberString(output_file_num_format_idx, n) + str_output_extension, output);
					output.Dispose();
				}
			} else {
				missing = str_file_not_found + missing;
			}
		} catch (System.Exception ex) {
			// An unreadable input or an output that cannot be written ends the run as a missing file does.
			missing = ex.Message;
		}
		if (missing != null) {
			// The stop is posted to the UI thread. The worker leaves its loop at once; the others
			// stop claiming once thread_state is 0.
			BeginInvoke((System.Windows.Forms.MethodInvoker)delegate {
				stopRun();
				base.Text = missing;
			});
			break;
		}
		tick_end = Module1.clock();
		// Progress is posted without waiting, so the worker goes straight on to its next frame.
		BeginInvoke((System.Windows.Forms.MethodInvoker)delegate {
			// A frame that finishes after the run has ended reports nothing.
			if (thread_state == 1) {
				threadCurrentNumCountUp();
				threadSpeedShow();
			}
		});
	}
	// A movie is finished only when timer1_Tick has written every frame.
	while (movie_writer != null && thread_state == 1 && written_frames < end_num - start_num + 1) {
		// A worker waits here until every movie frame is written, or until the run is stopped.
		System.Threading.Thread.Sleep(10);
	}
	// Each worker posts exactly one finalize, which threadFinalize counts.
	BeginInvoke(new threadFinalizeDel(threadFinalize));
}
/// <summary>
/// Writes the finished movie frames in frame order; after the last one, closes the movie and
/// attaches the input movie's audio. Turns itself off once the run is over.
/// </summary>
private void timer1_Tick(object sender, System.EventArgs e) {
	// With no movie open, the timer only waits for the run to be marked over (-1) and then turns
	// itself off.
	if (movie_writer == null) {
		if (thread_terminate_count < 0) timer1.Enabled = false;
		return;
	}
	try {
		while (true) {
			System.Drawing.Bitmap frame;
			lock (thread_lock) {
				// Only the next frame in order is taken. For example, with start 10 and 3 frames
				// written it looks for frame 13; if only 14 is ready, it stops and tries again on
				// a later tick.
				if (!movie_frames.TryGetValue(start_num + written_frames, out frame)) break;
				movie_frames.Remove(start_num + written_frames);
			}
			Module1.movieWrite(movie_writer, frame);
			frame.Dispose();
			written_frames++;
		}
		// For example, frames 10..19 make 10 frames, so the movie is closed when written_frames
		// reaches 10.
		if (written_frames >= end_num - start_num + 1) {
			Module1.movieClose(movie_writer);
			movie_writer = null;
			if (audio_attachment > 0) {
				threadAudioAttach();
				// Repaints the title before the audio call, which runs on the UI thread.
				Update();
				Module1.audioAttach(str_output_folder + "\\" + str_output_filename + str_output_extension, str_input_folder + "\\" + str_input_filename, audio_attachment);
			}
		}
	} catch (System.Exception ex) {
		// A movie or audio that ffmpeg cannot write ends the run with ffmpeg's error in the title.
		stopRun();
		base.Text = ex.Message;
	}
}
private void Form1_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e) {
	// Stops the run and joins the workers, so none is still running when the preview windows are
	// closed.
	stopRun();
	if (threads != null) {
		foreach (System.Threading.Thread t in threads) t.Join();
	}
	Module1.destroyAllWindows();
}
private void buttonLoadMovieFile_Click(object sender, System.EventArgs e) {
	openFileDialog1.Filter = "";
	// This dialog is shared with the output chooser, which turns CheckFileExists off, so each
	// handler sets it itself.
	openFileDialog1.CheckFileExists = true;
	if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
		loadMovieFile(openFileDialog1.FileName);
	}
}
private void buttonLoadMovieFile_DragDrop(object sender, System.Windows.Forms.DragEventArgs e) {
	string[] files = (string[])e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop);
	// Only the first dropped path is used.
	loadMovieFile(files[0]);
}
/// <summary>
/// Takes the input folder and name from the movie's path, spans the start and end boxes over its
/// frames, and moves the conversion type to its movie twin (a cube type to 10).
/// </summary>
private void loadMovieFile(string path) {
	textBoxInputFolder.Text = System.IO.Path.GetDirectoryName(path);
	textBoxInputFileName.Text = System.IO.Path.GetFileName(path);
	try {
		// If the frame count cannot be read, the folder and name boxes keep the new path but the
		// range and type stay as they were.
		end_num_max = Module1.movieFrameCount(path);
	} catch (System.Exception ex) {
		// A dropped folder, or a file with no video, is no movie: the error goes to the title.
		base.Text = ex.Message;
		return;
	}
	labelMovieTotalFrames.Text = end_num_max + " frames";
	// The minimums are set before the maximums and values, so a value left from an earlier range
	// is clamped rather than rejected. A 300-frame movie gives boxes 1..300 with values 1 and 300,
	// which is the full range the audio rule needs.
	numericUpDownStartNum.Minimum = 1;
	numericUpDownEndNum.Minimum = 1;
	numericUpDownStartNum.Maximum = end_num_max;
	numericUpDownEndNum.Maximum = end_num_max;
	numericUpDownStartNum.Value = 1;
	numericUpDownEndNum.Value = end_num_max;
	labelStartNum.Enabled = labelEndNum.Enabled = true;
	numericUpDownStartNum.Enabled = numericUpDownEndNum.Enabled = true;
	int type = comboBoxConversionType.SelectedIndex;
	// Image types move to their movie twin: 2 goes to 10, 5 goes to 11, and 12 stays 12. Setting
	// the index redoes the layout and the audio check.
	comboBoxConversionType.SelectedIndex = type < 4 ? 10 : type < 10 ? type + 6 : type;
}
	}
}
