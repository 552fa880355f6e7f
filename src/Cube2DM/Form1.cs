/*
 * Drives a WinForms converter that reads image sets of one or six files per frame and writes one
 * converted image per frame through Module1. The Load handler picks the default list entries. The
 * change handlers then show, hide or lock the controls that each conversion type and output format
 * uses, and copy the mask, interpolation and perspective settings into Module1's static fields.
 * getInputFileNames and getCurrentNumberString build the input paths, loadInputImages reads them,
 * and convertFrame hands them with the form's settings to Module1.convert. The preview buttons
 * convert the current frame once. Start enables timer1, whose ticks each convert and write the
 * current frame and then advance it up to the end number.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Cube2DM
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Each assignment here raises the matching SelectedIndexChanged handler where one is
            // wired. Index 0 of the conversion type lands in that handler's default branch, since
            // 0 - 2 = -2.
            comboBoxInputExtension.SelectedIndex = 0;
            comboBoxConversionType.SelectedIndex = 0;
            comboBoxFileNumFormat.SelectedIndex = 5;
            comboBoxOutputExtension.SelectedIndex = 0;
            comboBoxOutputFileNumFormat.SelectedIndex = 5;
            comboBoxInterpolationTmp2Output.SelectedIndex = 1;
            comboBoxInterpolationOutputPreview.SelectedIndex = 1;
            comboBoxInterpolationInputDisplay.SelectedIndex = 1;

            comboBoxOutputFormat.SelectedIndex = 0;

            // The number formats end at index 0, the unnumbered format, so
            // comboBoxFileNumFormat_SelectedIndexChanged leaves the start and end numbers
            // disabled.
            comboBoxFileNumFormat.SelectedIndex = 0;
            comboBoxOutputFileNumFormat.SelectedIndex = 0;

            // Setting Checked raises checkBoxCircularMask_CheckedChanged, which also writes
            // Module1.circularMask; the next line sets the same value directly.
            checkBoxCircularMask.Checked = true;
            Module1.circularMask = 1;
            // The perspective field is seeded from the control's initial value of 60, because its
            // ValueChanged handler only runs on later changes.
            Module1.inputPerspective = (float)numericUpDownPerspectiveAngle.Value;

            // The folder dialog starts from the same folder shown in the input box, and both
            // choose buttons share that one dialog.
            textBoxInputFolder.Text = Application.StartupPath;
            folderBrowserDialog1.SelectedPath = Application.StartupPath;

            // Index 0 sets Module1.interpolation to 0 through
            // comboBoxInterpolationInput2Tmp_SelectedIndexChanged.
            comboBoxInterpolationInput2Tmp.SelectedIndex = 0;
        }

        private void buttonChooseInputFolder_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                textBoxInputFolder.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void buttonChooseOutputFolder_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                textBoxOutputFolder.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void numericUpDownCurrentFrame_ValueChanged(object sender, EventArgs e)
        {
            // Stepping the frame by hand, and timer1_Tick's advance to n + 1, both raise this
            // handler, so checked sync boxes refresh the previews on every frame of a run.
            if (checkBoxInputDisplaySyncCurrent.Checked)
            {
                buttonDisplayInput_Click(sender, e);
            }
            if (checkBoxOutputPreviewSyncCurrent.Checked)
            {
                buttonPreviewOutput_Click(sender, e);
            }
        }

        private void comboBoxConversionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The offset shifts the nine list indexes: 0 and 1 fall to default, 2 and 3 to cases 0
            // and 1, 4, 5, 6 and 8 to cases 2, 3, 4 and 6, and 7 to case 5. For example, index 7
            // gives 7 - 2 = 5 and shows the perspective angle.
            switch (comboBoxConversionType.SelectedIndex - 2)
            {
                // For types 2 and 3, getInputFileNames builds names from "C" and the face number
                // alone, so the name box and the separator are shown but locked.
                case 0:
                case 1:
                    textBoxInputFileName.Width = 120;
                    textBoxInputFileName.Enabled = false;
                    textBoxInputFileNameSeparator.Visible = true;
                    textBoxInputFileNameSeparator.Enabled = false;
                    labelInputFileNameCamera.Text = "@front";
                    labelInputFileNameCamera.Visible = true;
                    labelInputFileNameCamera.Enabled = false;
                    
                    comboBoxConversionType.Width = 355;

                    numericUpDownDMarea.Enabled = false;
                    numericUpDownDMarea.Visible = false;
                    labelDMarea.Visible = false;
                    labelDMarea.Enabled = false;

                    checkBoxCircularMask.Visible = false;
                    checkBoxCircularMask.Enabled = false;

                    labelPerspectiveAngle.Visible = false;
                    labelPerspectiveAngle.Enabled = false;
                    numericUpDownPerspectiveAngle.Visible = false;
                    numericUpDownPerspectiveAngle.Enabled = false;

                    break;

                // These single-image types use the plain name box and expose the DM area and
                // circular mask settings.
                case 2:
                case 3:
                case 4:
                case 6:
                    textBoxInputFileName.Width = 215;
                    textBoxInputFileName.Enabled = true;
                    textBoxInputFileNameSeparator.Visible = false;
                    textBoxInputFileNameSeparator.Enabled = false;
                    labelInputFileNameCamera.Text = "";
                    labelInputFileNameCamera.Visible = false;
                    labelInputFileNameCamera.Enabled = false;

                    comboBoxConversionType.Width = 170;

                    numericUpDownDMarea.Enabled = true;
                    numericUpDownDMarea.Visible = true;
                    labelDMarea.Visible = true;
                    labelDMarea.Enabled = true;

                    checkBoxCircularMask.Visible = true;
                    checkBoxCircularMask.Enabled = true;

                    labelPerspectiveAngle.Visible = false;
                    labelPerspectiveAngle.Enabled = false;
                    numericUpDownPerspectiveAngle.Visible = false;
                    numericUpDownPerspectiveAngle.Enabled = false;
                    break;

                // Type 7 is the only one that shows the perspective angle.
                case 5:
                    textBoxInputFileName.Width = 215;
                    textBoxInputFileName.Enabled = true;
                    textBoxInputFileNameSeparator.Visible = false;
                    textBoxInputFileNameSeparator.Enabled = false;
                    labelInputFileNameCamera.Text = "";
                    labelInputFileNameCamera.Visible = false;
                    labelInputFileNameCamera.Enabled = false;

                    comboBoxConversionType.Width = 245;

                    numericUpDownDMarea.Enabled = false;
                    numericUpDownDMarea.Visible = false;
                    labelDMarea.Visible = false;
                    labelDMarea.Enabled = false;

                    checkBoxCircularMask.Visible = false;
                    checkBoxCircularMask.Enabled = false;

                    labelPerspectiveAngle.Visible = true;
                    labelPerspectiveAngle.Enabled = true;
                    numericUpDownPerspectiveAngle.Visible = true;
                    numericUpDownPerspectiveAngle.Enabled = true;
                    break;


                // Types 0 and 1 join the base name, a camera suffix such as "@front", the editable
                // separator and the number, as getInputFileNames builds them.
                default:
                    textBoxInputFileName.Width = 120;
                    textBoxInputFileName.Enabled = true;
                    textBoxInputFileNameSeparator.Visible = true;
                    textBoxInputFileNameSeparator.Enabled = true;
                    labelInputFileNameCamera.Text = "@front";
                    labelInputFileNameCamera.Visible = true;
                    labelInputFileNameCamera.Enabled = true;

                    comboBoxConversionType.Width = 361;

                    numericUpDownDMarea.Enabled = false;
                    numericUpDownDMarea.Visible = false;
                    labelDMarea.Visible = false;
                    labelDMarea.Enabled = false;

                    checkBoxCircularMask.Visible = false;
                    checkBoxCircularMask.Enabled = false;

                    labelPerspectiveAngle.Visible = false;
                    labelPerspectiveAngle.Enabled = false;
                    numericUpDownPerspectiveAngle.Visible = false;
                    numericUpDownPerspectiveAngle.Enabled = false;
                    break;
            }
        }

        private void numericUpDownSizeOutput_ValueChanged(object sender, EventArgs e)
        {
            // Only output format 1 has its own height; every other format stays square. For
            // example, a width of 500 sets the height to 500.
            if (comboBoxOutputFormat.SelectedIndex != 1)
            {
                numericUpDownSizeOutputHeight.Value = numericUpDownSizeOutput.Value;
            }
        }

        private void comboBoxOutputFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Outside format 1 the height is locked to the width, and the output-mask setting
            // applies only there.
            if (comboBoxOutputFormat.SelectedIndex != 1)
            {
                checkBoxOutputMask.Enabled = true;
                numericUpDownSizeOutputHeight.Enabled = false;
                numericUpDownSizeOutputHeight.Text = numericUpDownSizeOutput.Text;
            }
            else
            {
                checkBoxOutputMask.Enabled = false;
                numericUpDownSizeOutputHeight.Enabled = true;
            }
        }

        private void checkBoxCircularMask_CheckedChanged(object sender, EventArgs e)
        {
            Module1.circularMask = checkBoxCircularMask.Checked ? 1 : 0;
        }

        private void numericUpDownPerspectiveAngle_ValueChanged(object sender, EventArgs e)
        {
            Module1.inputPerspective = (float)numericUpDownPerspectiveAngle.Value;
        }

        private void comboBoxFileNumFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 means the files carry no number, so the start and end range has no meaning
            // and is locked.
            if (comboBoxFileNumFormat.SelectedIndex != 0)
            {
                labelStartNum.Enabled = true;
                labelEndNum.Enabled = true;
                numericUpDownStartNum.Enabled = true;
                numericUpDownEndNum.Enabled = true;
            }
            else
            {
                labelStartNum.Enabled = false;
                labelEndNum.Enabled = false;
                numericUpDownStartNum.Enabled = false;
                numericUpDownEndNum.Enabled = false;
            }
        }

        private void checkBoxOutputMask_CheckedChanged(object sender, EventArgs e)
        {
            Module1.outputMask = checkBoxOutputMask.Checked ? 1 : 0;
        }

        private void comboBoxInterpolationInput2Tmp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list has two entries, so index 1 is the only value that gives 1.
            if (comboBoxInterpolationInput2Tmp.SelectedIndex == 0)
            {
                Module1.interpolation = 0;
            }
            else
            {
                Module1.interpolation = 1;
            }
        }

        /// <summary>
        /// The input files of frame n, named as nsCube2DM's PrepareFileNamesFullPath names them:
        /// the six faces front, top, bottom, left, right, back, or the one image of types 4-8.
        /// </summary>
        private string[] getInputFileNames(int n)
        {
            // The folder is joined with a backslash, so a folder text that already ends in one
            // yields a doubled separator.
            string folder = textBoxInputFolder.Text + "\\";
            string num = getCurrentNumberString(comboBoxFileNumFormat.SelectedIndex, n);
            string ext = comboBoxInputExtension.Text;
            string[] cameras = { "@front", "@top", "@bottom", "@left", "@right", "@back" };
            // Conversion types 4 and above read one image per frame; types 0-3 read six, in the
            // order of the cameras array.
            string[] names = new string[comboBoxConversionType.SelectedIndex >= 4 ? 1 : 6];
            for (int i = 0; i < names.Length; i++)
            {
                switch (comboBoxConversionType.SelectedIndex)
                {
                    case 0:
                    case 1:
                        names[i] = folder + textBoxInputFileName.Text + cameras[i] + textBoxInputFileNameSeparator.Text + num + ext;
                        break;
                    case 2:
                        // The face number runs from 1 to 6. For example, with num "0007" the third
                        // face (i = 2) becomes folder\C3_0007 plus the extension.
                        names[i] = folder + "C" + (i + 1) + "_" + num + ext;
                        break;
                    case 3:
                        names[i] = folder + "C" + num + "_" + (i + 1) + ext;
                        break;
                    default:
                        names[i] = folder + textBoxInputFileName.Text + num + ext;
                        break;
                }
            }
            return names;
        }

        /// <summary>Index 0 gives no number; index k pads to k digits, so index 1 gives the plain number.</summary>
        private string getCurrentNumberString(int file_num_format_idx, int n)
        {
            // A negative index, which SelectedIndex gives when nothing is selected, also yields no
            // number.
            if (file_num_format_idx <= 0)
            {
                return "";
            }
            // The custom format pads with zeros to the index's width without cutting longer
            // numbers. For example, index 3 turns 7 into "007" and 1234 into "1234".
            return n.ToString(new string('0', file_num_format_idx));
        }

        /// <summary>
        /// Reads the input images of frame n. A missing file throws, with labelFileNotFound's text
        /// and the file's name as the message; the back face of type 1 may be missing.
        /// </summary>
        private Bitmap[] loadInputImages(int n)
        {
            string[] names = getInputFileNames(n);
            Bitmap[] images = new Bitmap[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                // A file that is absent in the allowed case leaves null in slot 5, so callers must
                // accept a null back face.
                if (File.Exists(names[i]))
                {
                    images[i] = Module1.imread(names[i]);
                }
                else if (comboBoxConversionType.SelectedIndex != 1 || i != 5)
                {
                    throw new FileNotFoundException(labelFileNotFound.Text + names[i], names[i]);
                }
            }
            return images;
        }

        private Bitmap convertFrame(Bitmap[] images)
        {
            // Output format 0 is the dome master, which is Module1's format 1.
            return Module1.convert(comboBoxConversionType.SelectedIndex, images,
                comboBoxOutputFormat.SelectedIndex == 0 ? 1 : 0,
                (int)numericUpDownSizeOutput.Value, (int)numericUpDownSizeOutputHeight.Value, 180,
                (double)numericUpDownDMarea.Value, (double)numericUpDownVPtheta.Value,
                (double)numericUpDownVPphi.Value, (double)numericUpDownVPxi.Value, 0, 0, Color.Black,
                (int)numericUpDownSizeImgTmp.Value, comboBoxInterpolationTmp2Output.SelectedIndex);
        }

        /// <summary>
        /// Null entries, such as the absent back face of type 1, are skipped.
        /// </summary>
        private static void disposeImages(Bitmap[] images)
        {
            foreach (Bitmap image in images)
            {
                if (image != null) image.Dispose();
            }
        }

        /// <summary>The current frame's images; null, with the missing or unreadable file in the title, when one cannot be read.</summary>
        private Bitmap[] loadPreviewImages()
        {
            // Every exception is caught here, so a preview never ends a conversion run. It only
            // puts the message in the window title.
            try
            {
                return loadInputImages((int)numericUpDownCurrentFrame.Value);
            }
            catch (Exception ex)
            {
                Text = ex.Message;
                return null;
            }
        }

        private void buttonDisplayInput_Click(object sender, EventArgs e)
        {
            Bitmap[] images = loadPreviewImages();
            if (images == null) return;
            // Six faces are laid out with Module1.cross on a black background. A single image is
            // shown as it is, so for one image shown is images[0] itself.
            Bitmap shown = images.Length == 6 ? Module1.cross(images, Color.Black) : images[0];
            Module1.preview("Input", shown, (int)numericUpDownZoomDisplayInput.Value, comboBoxInterpolationInputDisplay.SelectedIndex);
            shown.Dispose();
            disposeImages(images);
        }

        private void buttonPreviewOutput_Click(object sender, EventArgs e)
        {
            Bitmap[] images = loadPreviewImages();
            if (images == null) return;
            // The converted bitmap is disposed once the preview call returns. The inputs are
            // disposed afterwards.
            using (Bitmap output = convertFrame(images))
            {
                Module1.preview("Output", output, (int)numericUpDownZoomPreviewOutput.Value, comboBoxInterpolationOutputPreview.SelectedIndex);
            }
            disposeImages(images);
        }

        /// <summary>
        /// Start converts one frame a timer1 tick, from the start number (or the one unnumbered
        /// file) to the end number. Pressed during a run, it stops the run.
        /// </summary>
        private void buttonStartStop_Click(object sender, EventArgs e)
        {
            // The same button starts and stops, and timer1.Enabled is the only running flag.
            if (timer1.Enabled)
            {
                stopConversion();
                return;
            }
            // With unnumbered files the current frame stays as it is. It then only feeds the
            // output number, since input names ignore it.
            if (comboBoxFileNumFormat.SelectedIndex != 0)
            {
                numericUpDownCurrentFrame.Value = numericUpDownStartNum.Value;
            }
            buttonStartStop.Text = labelStopConversion.Text;
            // No Interval is set for timer1, so it ticks at the WinForms default. Each tick runs
            // on the UI thread, so a tick never overlaps the previous one.
            timer1.Enabled = true;
        }

        private void stopConversion()
        {
            timer1.Enabled = false;
            buttonStartStop.Text = labelStartConversion.Text;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The frame is read once, so the conversion, the output name and the end test all use
            // the same number.
            int n = (int)numericUpDownCurrentFrame.Value;
            try
            {
                Bitmap[] images = loadInputImages(n);
                using (Bitmap output = convertFrame(images))
                {
                    // The output number uses its own format list, independent of the input's. For
                    // example, output format 4 names frame 12 as the file name followed by "0012"
                    // and the extension.
                    Module1.imwrite(textBoxOutputFolder.Text + "\\" + textBoxOutputFileName.Text
                        + getCurrentNumberString(comboBoxOutputFileNumFormat.SelectedIndex, n) + comboBoxOutputExtension.Text, output);
                }
                disposeImages(images);
            }
            catch (Exception ex)
            {
                // A missing or unreadable input, or an output that cannot be written, ends the run.
                stopConversion();
                Text = ex.Message;
                return;
            }
            // Unnumbered input converts exactly one frame. Otherwise the run stops after the end
            // number: with start 1 and end 3, the ticks convert 1, 2 and 3. A start above the end
            // converts only the start frame.
            if (comboBoxFileNumFormat.SelectedIndex == 0 || n >= numericUpDownEndNum.Value)
            {
                stopConversion();
            }
            else
            {
                // This assignment raises numericUpDownCurrentFrame_ValueChanged, and the next tick
                // converts the new value.
                numericUpDownCurrentFrame.Value = n + 1;
            }
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The timer is disabled first so that no further tick starts a conversion while
            // Module1.destroyAllWindows runs.
            timer1.Enabled = false;
            Module1.destroyAllWindows();
        }
    }
}
