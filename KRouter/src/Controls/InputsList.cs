/*
 * Hosts a vertical stack of KInputControl children, one per input, and shows them as one list.
 * createInputs builds the children from the stored settings (Count, height limit, signal status,
 * audio channel selection, audio-follows-video and enabled), and most other methods index into the
 * inputs array it fills, so it must run first and Count must not change afterward. Some property
 * setters push a new value to the existing children at once, while ShowSignalStatus and MaxHeigth
 * only store it for the next createInputs. Clicks from each child are caught by private handlers
 * and raised again as this list's own events.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace KRouter.Controls
{
    public partial class InputsList : UserControl
    {
        private bool showSignalStatus = true;
        private bool showAudioChannelSelection = true;

        public InputsList()
        {
            InitializeComponent();
        }

        public KInputControl[] inputs;
        /// <summary>
        /// Number of inputs createInputs builds; the loops in the other methods also run to this
        /// value, so it must match the array built last.
        /// </summary>
        public int Count = 3;

        /// <summary>
        /// Rebuilds every input from scratch, replacing any earlier set. Count, MaxHeigth,
        /// ShowSignalStatus and ShowAudioChannelSelection must be set before calling this.
        /// ShowInfoLabel is not applied to the new inputs.
        /// </summary>
        public void createInputs()
        {
            // Old children are disposed and removed before rebuilding, so calling this again does
            // not stack a second set of controls.
            if (inputs != null)
                foreach (KInputControl old in inputs) old.Dispose();
            Controls.Clear();
            // h is the running top edge: each input is placed directly below the previous one, and
            // the final h is the total stacked height.
            int h = 0;
            inputs = new KInputControl[Count];
            for (int i = 0; i < Count; i++)
            {
                KInputControl ic = new KInputControl();
                ic.InputLabel = "Input " + (i + 1);
                ic.InputInfo = "No Signal";
                ic.Location = new System.Drawing.Point(0, h);
                ic.Width = Width - 20;

                ic.ShowSignalStatus = showSignalStatus;
                ic.AudioChannelSelect = ShowAudioChannelSelection;
                ic.AudioFolowVideoSelection = audioFolowVideoSelection;
                ic.IsEnable = setEnabled;

                // The index set here is the input's slot in the inputs array, so handlers of the
                // forwarded events can map it back with setLabel, getIcon and the like.
                ic.Index = i;
                ic.selectedClick += new KInputControl.selectedClickHandler(ic_selectedClick);
                ic.selectedRigthClick += new KInputControl.selectedRigthClickHandler(ic_selectedRigthClick);
                ic.selectedAudioChannelClick += new KInputControl.selectedAudioChannelClickHandler(ic_selectedAudioChannelClick);
                

                inputs[i] = ic;
                h += ic.Height;
                Controls.Add(ic);
            }
            // MaxHeigth 0 means no limit. For example, if three inputs were 30 pixels high each, h
            // would be 90; with MaxHeigth 60 the list gets Height 60, and with 0 it gets 90.
            if (maxHeigth == 0)
                Height = h;
            else Height = Math.Min(h, maxHeigth);
        }

        /// <summary>
        /// The forwarded events pass the child control as sender, not this list, and nothing is
        /// raised when no one has subscribed.
        /// </summary>
        void ic_selectedAudioChannelClick(object sender, int index)
        {
            if (selectedAudioChannelClick != null) selectedAudioChannelClick(sender, index);
        }

        void ic_selectedRigthClick(object sender, int index)
        {
            if (selectedRightClick != null)
            {
                selectedRightClick(sender, index);
            }
        }

        void ic_selectedClick(object sender, int index, KInputControl.SELECTION_TYPE selectionType)
        {
            if (selectedClick != null)
            {
                selectedClick(sender, index, selectionType);
            }
        }


        /// <summary>
        /// Setting this only stores the flag; existing inputs keep their state until createInputs
        /// runs again.
        /// </summary>
        public bool ShowSignalStatus {
            get { return showSignalStatus; }
            set { showSignalStatus = value; } }

        public void setAudioFolowVideo(bool enable)
        {
            // The field is set before the loop, so the setting is kept even if the loop fails; the
            // empty catch swallows any exception, such as when inputs has not been created yet or
            // holds fewer than Count entries.
            try
            {
                audioFolowVideoSelection = enable;
                for (int i = 0; i < Count; i++)
                {
                    inputs[i].AudioFolowVideoSelection = enable;
                }
            }
            catch { }
        }

        /// <summary>
        /// Negative indexes are ignored; an index at or beyond the array length throws.
        /// </summary>
        public void selectInputAudio(int inputIndex)
        {
            if (inputIndex >= 0)
                inputs[inputIndex].AudioSelect = true;
        }
        public void selectInputVideo(int inputIndex)
        {
            if (inputIndex >= 0)
            {
                inputs[inputIndex].VideoSelect = true;
                // When audio follows video, selecting an input's video also selects its audio.
                if (audioFolowVideoSelection)
                    inputs[inputIndex].AudioSelect = true;
            }
        }
        /// <summary>
        /// Clears the video selection on each of the first Count inputs, and the audio selection
        /// too when audio follows video.
        /// </summary>
        public void offInputVideo()
        {
            for(int i = 0; i < Count; i++)
            {
                inputs[i].VideoSelect = false;
                if (audioFolowVideoSelection)
                    inputs[i].AudioSelect = false;
            }
        }
        public void offInputAudio()
        {
            for (int i = 0; i < Count; i++)
            {
                inputs[i].AudioSelect = false;
            }
        }


        public void setAllAudioChannel(int channel)
        {
            for (int i = 0; i < Count; i++)
            {
                inputs[i].AudioChannel = channel;
            }
        }

        /// <summary>
        /// Calls createBuffer on each input; like the other loops to Count, this needs createInputs
        /// to have run with the current Count.
        /// </summary>
        public void refreshInputs()
        {
            for (int i = 0; i < Count; i++)
            {
                inputs[i].createBuffer();
            }
        }




        private bool audioFolowVideoSelection = false;
        [Category("KInputsList")]
        [System.ComponentModel.Description("Select Audio and Video together")]
        public bool AudioFolowVideoSelection
        {
            get { return audioFolowVideoSelection; }
            set { 
                // Stores the flag and also pushes it to every existing input through
                // setAudioFolowVideo, which tolerates the case where no inputs exist yet.
                audioFolowVideoSelection = value;
                setAudioFolowVideo(value);
            }
        }

        /// <summary>
        /// Read only by createInputs; changing it later does not resize the list until createInputs
        /// runs again.
        /// </summary>
        private int maxHeigth = 0;
        [Category("KInputsList")]
        [System.ComponentModel.Description("Max Height 0 - No max")]
        public int MaxHeigth
        {
            get
            {
                return maxHeigth;
            }
            set
            {
                maxHeigth = value;
            }
        }

        private bool setEnabled = true;
        [Category("KInputsList")]
        [System.ComponentModel.Description("Set enable/disable the list")]
        public bool SetEnabled
        {
            get
            {
                return setEnabled;
            }
            set
            {
                // Before createInputs, only the value is stored, and createInputs applies it.
                if (inputs != null)
                {
                    for (int i = 0; i < inputs.Length; i++)
                    {
                        inputs[i].IsEnable = value;
                    }
                }
                setEnabled = value;
            }
        }

        private bool showInfoLabel = true;
        [Category("KInputsList")]
        [System.ComponentModel.Description("Set enable/disable the info label")]
        public bool ShowInfoLabel
        {
            get
            {
                return showInfoLabel;
            }
            set
            {
                // Existing inputs are updated at once; before createInputs only the field changes.
                if (inputs != null)
                {
                    for (int i = 0; i < Count; i++)
                    {
                        inputs[i].ShowInfoLabel = value;
                    }
                }
                showInfoLabel = value;
            }
        }

        /// <summary>
        /// The index is not range-checked; a value outside the inputs array throws.
        /// </summary>
        public void setLabel(int index, string label)
        {
            inputs[index].InputLabel = label;
        }
        public string getLabel(int index)
        {
            return (inputs[index].InputLabel);
        }
        /// <summary>
        /// Replaces the info line on every input, the line createInputs first sets to "No Signal".
        /// </summary>
        public void setSecondLabels(string label)
        {
            for (int i = 0; i < inputs.Length; i++)
            {
                inputs[i].InputInfo = label;
            }
        }

        public void setIcon(int index, int icon)
        {
            inputs[index].IconIndex = icon;
        }

        public int getIcon(int index)
        {
            return inputs[index].IconIndex;
        }

        public bool ShowAudioChannelSelection
        {
            get
            {
                return showAudioChannelSelection;
            }
            set
            {
                // Stored first so a later createInputs uses it, then applied to any inputs that
                // already exist.
                showAudioChannelSelection = value;
                if (inputs != null)
                {
                    for (int i = 0; i < inputs.Length; i++)
                    {
                        inputs[i].AudioChannelSelect = value;
                    }
                }
            }
        }

        /**************************************************************************************/
        /************************************** EVENTS ****************************************/
        /*****************************************************************/

        public delegate void selectedClickHandler(object sender, int index, KInputControl.SELECTION_TYPE selectionType);
        [Category("KInputsList")]
        [System.ComponentModel.Description("Selection Mouse Click")]
        public event selectedClickHandler selectedClick;

        /// <summary>
        /// Raised when a child reports a right click; index is the value the child passed with it.
        /// </summary>
        public delegate void selectedRigthClickHandler(object sender, int index);
        [Category("KInputsList")]
        [System.ComponentModel.Description("Selection Mouse Rigth Click")]
        public event selectedRigthClickHandler selectedRightClick;

        public delegate void selectedAudioChannelClickHandler(object sender, int index);
        /// <summary>
        /// Event triggered on click of Rigth Audio Channel 
        /// </summary>
        [Category("KInputControl")]
        [System.ComponentModel.Description("Selection Audio Channel Click")]
        public event selectedAudioChannelClickHandler selectedAudioChannelClick;
    }
}
