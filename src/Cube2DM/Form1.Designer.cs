namespace Cube2DM
{
    partial class Form1
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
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
            this.buttonDisplayInput = new System.Windows.Forms.Button();
            this.buttonPreviewOutput = new System.Windows.Forms.Button();
            this.numericUpDownCurrentFrame = new System.Windows.Forms.NumericUpDown();
            this.comboBoxInputExtension = new System.Windows.Forms.ComboBox();
            this.comboBoxFileNumFormat = new System.Windows.Forms.ComboBox();
            this.numericUpDownZoomDisplayInput = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownZoomPreviewOutput = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownSizeImgTmp = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownSizeOutput = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBoxInterpolationTmp2Output = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.comboBoxInterpolationInputDisplay = new System.Windows.Forms.ComboBox();
            this.comboBoxInterpolationOutputPreview = new System.Windows.Forms.ComboBox();
            this.textBoxInputFileNameSeparator = new System.Windows.Forms.TextBox();
            this.labelInputFileNameCamera = new System.Windows.Forms.Label();
            this.checkBoxInputDisplaySyncCurrent = new System.Windows.Forms.CheckBox();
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
            this.label6 = new System.Windows.Forms.Label();
            this.comboBoxInterpolationInput2Tmp = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStartNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEndNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCurrentFrame)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownZoomDisplayInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownZoomPreviewOutput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSizeImgTmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSizeOutput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVPtheta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVPphi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVPxi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSizeOutputHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDMarea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPerspectiveAngle)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxInputFolder
            // 
            resources.ApplyResources(this.textBoxInputFolder, "textBoxInputFolder");
            this.textBoxInputFolder.Name = "textBoxInputFolder";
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
            resources.GetString("comboBoxConversionType.Items1"),
            resources.GetString("comboBoxConversionType.Items2"),
            resources.GetString("comboBoxConversionType.Items3"),
            resources.GetString("comboBoxConversionType.Items4"),
            resources.GetString("comboBoxConversionType.Items5"),
            resources.GetString("comboBoxConversionType.Items6"),
            resources.GetString("comboBoxConversionType.Items7"),
            resources.GetString("comboBoxConversionType.Items8")});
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
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.RestoreDirectory = true;
            // 
            // textBoxOutputFileName
            // 
            resources.ApplyResources(this.textBoxOutputFileName, "textBoxOutputFileName");
            this.textBoxOutputFileName.Name = "textBoxOutputFileName";
            // 
            // labelInputFolder
            // 
            resources.ApplyResources(this.labelInputFolder, "labelInputFolder");
            this.labelInputFolder.Name = "labelInputFolder";
            this.labelInputFolder.UseWaitCursor = true;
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
            resources.ApplyResources(this.textBoxInputFileName, "textBoxInputFileName");
            this.textBoxInputFileName.Name = "textBoxInputFileName";
            // 
            // labelInputFileName
            // 
            resources.ApplyResources(this.labelInputFileName, "labelInputFileName");
            this.labelInputFileName.Name = "labelInputFileName";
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
            this.numericUpDownStartNum.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownStartNum.Name = "numericUpDownStartNum";
            this.numericUpDownStartNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDownEndNum
            // 
            resources.ApplyResources(this.numericUpDownEndNum, "numericUpDownEndNum");
            this.numericUpDownEndNum.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownEndNum.Name = "numericUpDownEndNum";
            this.numericUpDownEndNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // buttonDisplayInput
            // 
            resources.ApplyResources(this.buttonDisplayInput, "buttonDisplayInput");
            this.buttonDisplayInput.Name = "buttonDisplayInput";
            this.buttonDisplayInput.UseVisualStyleBackColor = true;
            this.buttonDisplayInput.Click += new System.EventHandler(this.buttonDisplayInput_Click);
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
            this.numericUpDownCurrentFrame.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownCurrentFrame.Name = "numericUpDownCurrentFrame";
            this.numericUpDownCurrentFrame.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownCurrentFrame.ValueChanged += new System.EventHandler(this.numericUpDownCurrentFrame_ValueChanged);
            // 
            // comboBoxInputExtension
            // 
            this.comboBoxInputExtension.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInputExtension.FormattingEnabled = true;
            this.comboBoxInputExtension.Items.AddRange(new object[] {
            resources.GetString("comboBoxInputExtension.Items"),
            resources.GetString("comboBoxInputExtension.Items1"),
            resources.GetString("comboBoxInputExtension.Items2"),
            resources.GetString("comboBoxInputExtension.Items3"),
            resources.GetString("comboBoxInputExtension.Items4"),
            resources.GetString("comboBoxInputExtension.Items5"),
            resources.GetString("comboBoxInputExtension.Items6"),
            resources.GetString("comboBoxInputExtension.Items7")});
            resources.ApplyResources(this.comboBoxInputExtension, "comboBoxInputExtension");
            this.comboBoxInputExtension.Name = "comboBoxInputExtension";
            // 
            // comboBoxFileNumFormat
            // 
            this.comboBoxFileNumFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFileNumFormat.FormattingEnabled = true;
            this.comboBoxFileNumFormat.Items.AddRange(new object[] {
            resources.GetString("comboBoxFileNumFormat.Items"),
            resources.GetString("comboBoxFileNumFormat.Items1"),
            resources.GetString("comboBoxFileNumFormat.Items2"),
            resources.GetString("comboBoxFileNumFormat.Items3"),
            resources.GetString("comboBoxFileNumFormat.Items4"),
            resources.GetString("comboBoxFileNumFormat.Items5"),
            resources.GetString("comboBoxFileNumFormat.Items6"),
            resources.GetString("comboBoxFileNumFormat.Items7")});
            resources.ApplyResources(this.comboBoxFileNumFormat, "comboBoxFileNumFormat");
            this.comboBoxFileNumFormat.Name = "comboBoxFileNumFormat";
            this.comboBoxFileNumFormat.SelectedIndexChanged += new System.EventHandler(this.comboBoxFileNumFormat_SelectedIndexChanged);
            // 
            // numericUpDownZoomDisplayInput
            // 
            resources.ApplyResources(this.numericUpDownZoomDisplayInput, "numericUpDownZoomDisplayInput");
            this.numericUpDownZoomDisplayInput.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.numericUpDownZoomDisplayInput.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownZoomDisplayInput.Name = "numericUpDownZoomDisplayInput";
            this.numericUpDownZoomDisplayInput.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // numericUpDownZoomPreviewOutput
            // 
            resources.ApplyResources(this.numericUpDownZoomPreviewOutput, "numericUpDownZoomPreviewOutput");
            this.numericUpDownZoomPreviewOutput.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.numericUpDownZoomPreviewOutput.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownZoomPreviewOutput.Name = "numericUpDownZoomPreviewOutput";
            this.numericUpDownZoomPreviewOutput.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // numericUpDownSizeImgTmp
            // 
            resources.ApplyResources(this.numericUpDownSizeImgTmp, "numericUpDownSizeImgTmp");
            this.numericUpDownSizeImgTmp.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownSizeImgTmp.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownSizeImgTmp.Name = "numericUpDownSizeImgTmp";
            this.numericUpDownSizeImgTmp.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // numericUpDownSizeOutput
            // 
            resources.ApplyResources(this.numericUpDownSizeOutput, "numericUpDownSizeOutput");
            this.numericUpDownSizeOutput.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownSizeOutput.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownSizeOutput.Name = "numericUpDownSizeOutput";
            this.numericUpDownSizeOutput.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numericUpDownSizeOutput.ValueChanged += new System.EventHandler(this.numericUpDownSizeOutput_ValueChanged);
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
            this.comboBoxInterpolationTmp2Output.FormattingEnabled = true;
            this.comboBoxInterpolationTmp2Output.Items.AddRange(new object[] {
            resources.GetString("comboBoxInterpolationTmp2Output.Items"),
            resources.GetString("comboBoxInterpolationTmp2Output.Items1"),
            resources.GetString("comboBoxInterpolationTmp2Output.Items2"),
            resources.GetString("comboBoxInterpolationTmp2Output.Items3")});
            resources.ApplyResources(this.comboBoxInterpolationTmp2Output, "comboBoxInterpolationTmp2Output");
            this.comboBoxInterpolationTmp2Output.Name = "comboBoxInterpolationTmp2Output";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // comboBoxInterpolationInputDisplay
            // 
            this.comboBoxInterpolationInputDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInterpolationInputDisplay.FormattingEnabled = true;
            this.comboBoxInterpolationInputDisplay.Items.AddRange(new object[] {
            resources.GetString("comboBoxInterpolationInputDisplay.Items"),
            resources.GetString("comboBoxInterpolationInputDisplay.Items1"),
            resources.GetString("comboBoxInterpolationInputDisplay.Items2"),
            resources.GetString("comboBoxInterpolationInputDisplay.Items3")});
            resources.ApplyResources(this.comboBoxInterpolationInputDisplay, "comboBoxInterpolationInputDisplay");
            this.comboBoxInterpolationInputDisplay.Name = "comboBoxInterpolationInputDisplay";
            // 
            // comboBoxInterpolationOutputPreview
            // 
            this.comboBoxInterpolationOutputPreview.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInterpolationOutputPreview.FormattingEnabled = true;
            this.comboBoxInterpolationOutputPreview.Items.AddRange(new object[] {
            resources.GetString("comboBoxInterpolationOutputPreview.Items"),
            resources.GetString("comboBoxInterpolationOutputPreview.Items1"),
            resources.GetString("comboBoxInterpolationOutputPreview.Items2"),
            resources.GetString("comboBoxInterpolationOutputPreview.Items3")});
            resources.ApplyResources(this.comboBoxInterpolationOutputPreview, "comboBoxInterpolationOutputPreview");
            this.comboBoxInterpolationOutputPreview.Name = "comboBoxInterpolationOutputPreview";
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
            // checkBoxInputDisplaySyncCurrent
            // 
            resources.ApplyResources(this.checkBoxInputDisplaySyncCurrent, "checkBoxInputDisplaySyncCurrent");
            this.checkBoxInputDisplaySyncCurrent.Name = "checkBoxInputDisplaySyncCurrent";
            this.checkBoxInputDisplaySyncCurrent.UseVisualStyleBackColor = true;
            // 
            // checkBoxOutputPreviewSyncCurrent
            // 
            resources.ApplyResources(this.checkBoxOutputPreviewSyncCurrent, "checkBoxOutputPreviewSyncCurrent");
            this.checkBoxOutputPreviewSyncCurrent.Name = "checkBoxOutputPreviewSyncCurrent";
            this.checkBoxOutputPreviewSyncCurrent.UseVisualStyleBackColor = true;
            // 
            // comboBoxOutputFileNumFormat
            // 
            this.comboBoxOutputFileNumFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOutputFileNumFormat.FormattingEnabled = true;
            this.comboBoxOutputFileNumFormat.Items.AddRange(new object[] {
            resources.GetString("comboBoxOutputFileNumFormat.Items"),
            resources.GetString("comboBoxOutputFileNumFormat.Items1"),
            resources.GetString("comboBoxOutputFileNumFormat.Items2"),
            resources.GetString("comboBoxOutputFileNumFormat.Items3"),
            resources.GetString("comboBoxOutputFileNumFormat.Items4"),
            resources.GetString("comboBoxOutputFileNumFormat.Items5"),
            resources.GetString("comboBoxOutputFileNumFormat.Items6"),
            resources.GetString("comboBoxOutputFileNumFormat.Items7")});
            resources.ApplyResources(this.comboBoxOutputFileNumFormat, "comboBoxOutputFileNumFormat");
            this.comboBoxOutputFileNumFormat.Name = "comboBoxOutputFileNumFormat";
            // 
            // comboBoxOutputExtension
            // 
            this.comboBoxOutputExtension.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOutputExtension.FormattingEnabled = true;
            this.comboBoxOutputExtension.Items.AddRange(new object[] {
            resources.GetString("comboBoxOutputExtension.Items"),
            resources.GetString("comboBoxOutputExtension.Items1"),
            resources.GetString("comboBoxOutputExtension.Items2"),
            resources.GetString("comboBoxOutputExtension.Items3"),
            resources.GetString("comboBoxOutputExtension.Items4"),
            resources.GetString("comboBoxOutputExtension.Items5"),
            resources.GetString("comboBoxOutputExtension.Items6"),
            resources.GetString("comboBoxOutputExtension.Items7")});
            resources.ApplyResources(this.comboBoxOutputExtension, "comboBoxOutputExtension");
            this.comboBoxOutputExtension.Name = "comboBoxOutputExtension";
            // 
            // timer1
            // 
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
            this.numericUpDownVPtheta.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.numericUpDownVPtheta.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this.numericUpDownVPtheta.Name = "numericUpDownVPtheta";
            // 
            // numericUpDownVPphi
            // 
            resources.ApplyResources(this.numericUpDownVPphi, "numericUpDownVPphi");
            this.numericUpDownVPphi.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.numericUpDownVPphi.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this.numericUpDownVPphi.Name = "numericUpDownVPphi";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // numericUpDownVPxi
            // 
            resources.ApplyResources(this.numericUpDownVPxi, "numericUpDownVPxi");
            this.numericUpDownVPxi.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.numericUpDownVPxi.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this.numericUpDownVPxi.Name = "numericUpDownVPxi";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // numericUpDownSizeOutputHeight
            // 
            resources.ApplyResources(this.numericUpDownSizeOutputHeight, "numericUpDownSizeOutputHeight");
            this.numericUpDownSizeOutputHeight.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownSizeOutputHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownSizeOutputHeight.Name = "numericUpDownSizeOutputHeight";
            this.numericUpDownSizeOutputHeight.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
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
            this.comboBoxOutputFormat.Items.AddRange(new object[] {
            resources.GetString("comboBoxOutputFormat.Items"),
            resources.GetString("comboBoxOutputFormat.Items1")});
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
            this.numericUpDownDMarea.Maximum = new decimal(new int[] {
            1600,
            0,
            0,
            0});
            this.numericUpDownDMarea.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownDMarea.Name = "numericUpDownDMarea";
            this.numericUpDownDMarea.Tag = "";
            this.numericUpDownDMarea.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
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
            this.numericUpDownPerspectiveAngle.Maximum = new decimal(new int[] {
            179,
            0,
            0,
            0});
            this.numericUpDownPerspectiveAngle.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownPerspectiveAngle.Name = "numericUpDownPerspectiveAngle";
            this.numericUpDownPerspectiveAngle.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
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
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // comboBoxInterpolationInput2Tmp
            // 
            this.comboBoxInterpolationInput2Tmp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInterpolationInput2Tmp.FormattingEnabled = true;
            this.comboBoxInterpolationInput2Tmp.Items.AddRange(new object[] {
            resources.GetString("comboBoxInterpolationInput2Tmp.Items"),
            resources.GetString("comboBoxInterpolationInput2Tmp.Items1")});
            resources.ApplyResources(this.comboBoxInterpolationInput2Tmp, "comboBoxInterpolationInput2Tmp");
            this.comboBoxInterpolationInput2Tmp.Name = "comboBoxInterpolationInput2Tmp";
            this.comboBoxInterpolationInput2Tmp.SelectedIndexChanged += new System.EventHandler(this.comboBoxInterpolationInput2Tmp_SelectedIndexChanged);
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxInterpolationInput2Tmp);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.checkBoxOutputMask);
            this.Controls.Add(this.numericUpDownSizeOutput);
            this.Controls.Add(this.labelFileNotFound);
            this.Controls.Add(this.labelStartConversion);
            this.Controls.Add(this.labelStopConversion);
            this.Controls.Add(this.numericUpDownPerspectiveAngle);
            this.Controls.Add(this.comboBoxConversionType);
            this.Controls.Add(this.labelPerspectiveAngle);
            this.Controls.Add(this.checkBoxCircularMask);
            this.Controls.Add(this.labelDMarea);
            this.Controls.Add(this.numericUpDownDMarea);
            this.Controls.Add(this.textBoxInputFileName);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.comboBoxOutputFormat);
            this.Controls.Add(this.numericUpDownSizeImgTmp);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.numericUpDownSizeOutputHeight);
            this.Controls.Add(this.numericUpDownVPxi);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.numericUpDownVPphi);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numericUpDownVPtheta);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxOutputFileNumFormat);
            this.Controls.Add(this.comboBoxOutputExtension);
            this.Controls.Add(this.checkBoxOutputPreviewSyncCurrent);
            this.Controls.Add(this.checkBoxInputDisplaySyncCurrent);
            this.Controls.Add(this.labelInputFileNameCamera);
            this.Controls.Add(this.textBoxInputFileNameSeparator);
            this.Controls.Add(this.comboBoxInterpolationOutputPreview);
            this.Controls.Add(this.comboBoxInterpolationInputDisplay);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.comboBoxInterpolationTmp2Output);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.numericUpDownZoomPreviewOutput);
            this.Controls.Add(this.numericUpDownZoomDisplayInput);
            this.Controls.Add(this.comboBoxFileNumFormat);
            this.Controls.Add(this.comboBoxInputExtension);
            this.Controls.Add(this.numericUpDownCurrentFrame);
            this.Controls.Add(this.buttonPreviewOutput);
            this.Controls.Add(this.buttonDisplayInput);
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
            this.Name = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStartNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEndNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCurrentFrame)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownZoomDisplayInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownZoomPreviewOutput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSizeImgTmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSizeOutput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVPtheta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVPphi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVPxi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSizeOutputHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDMarea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPerspectiveAngle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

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
        private System.Windows.Forms.Button buttonDisplayInput;
        private System.Windows.Forms.Button buttonPreviewOutput;
        private System.Windows.Forms.NumericUpDown numericUpDownCurrentFrame;
        private System.Windows.Forms.ComboBox comboBoxInputExtension;
        private System.Windows.Forms.ComboBox comboBoxFileNumFormat;
        private System.Windows.Forms.NumericUpDown numericUpDownZoomDisplayInput;
        private System.Windows.Forms.NumericUpDown numericUpDownZoomPreviewOutput;
        private System.Windows.Forms.NumericUpDown numericUpDownSizeImgTmp;
        private System.Windows.Forms.NumericUpDown numericUpDownSizeOutput;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox comboBoxInterpolationTmp2Output;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox comboBoxInterpolationInputDisplay;
        private System.Windows.Forms.ComboBox comboBoxInterpolationOutputPreview;
        private System.Windows.Forms.TextBox textBoxInputFileNameSeparator;
        private System.Windows.Forms.Label labelInputFileNameCamera;
        private System.Windows.Forms.CheckBox checkBoxInputDisplaySyncCurrent;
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
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBoxInterpolationInput2Tmp;
    }
}
