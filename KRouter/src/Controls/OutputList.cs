/*
 * Stacks Count rows of KOutputControl vertically and re-raises their click, right-click and mute
 * events as its own. The rows exist only after createOutputs, which disposes any previous rows.
 * createOutputs copies the list-level settings onto each new row and selects the first one. Only
 * SetEnabled and ShowInfoLabel also update rows that already exist. The other methods index into
 * outputs and loop up to Count, so they need createOutputs to have run first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using KMain;

namespace KRouter.Controls
{
    public class OutputList : UserControl
    {
        /// <summary>
        /// Number of rows the next createOutputs builds. The loops here also use it as the row
        /// count.
        /// </summary>
        public int Count = 3;
        /// <summary>
        /// A value of 0 lets the list grow to the full height of its rows.
        /// </summary>
        private int maxHeigth = 0;
        /// <summary>
        /// HaveMuteAudioVideo and ShowSignalStatus are copied only when rows are built, so changing
        /// them afterwards leaves existing rows as they are.
        /// </summary>
        private bool haveMuteAudioVideo = false;
        private bool showSignalStatus = true;

        /// <summary>
        /// Null until createOutputs runs.
        /// </summary>
        public KOutputControl[] outputs;
        /// <summary>
        /// One flag per row, all false after createOutputs.
        /// </summary>
        public bool[] patternActive;

        private System.ComponentModel.IContainer components = null;

        [Description("Have Mute Audio Video")]
        [Category("KOutputsList")]
        public bool HaveMuteAudioVideo
        {
            get { return haveMuteAudioVideo; }
            set
            {
                haveMuteAudioVideo = value;
            }
        }

        public bool ShowSignalStatus
        {
            get { return showSignalStatus; }
            set
            {
                showSignalStatus = value;
            }
        }

        [Description("Max Height 0 - No max")]
        [Category("KOutputsList")]
        public int MaxHeigth
        {
            get { return maxHeigth; }
            set
            {
                maxHeigth = value;
            }
        }

        private bool setEnabled = true;
        [Category("KOutputsList")]
        [Description("Set enable/disable the list")]
        public bool SetEnabled
        {
            get { return setEnabled; }
            set { 
                    // Before createOutputs there are no rows, so only the flag is stored. It is
                    // copied onto rows built later.
                    if(outputs!=null)
                    {
                        for(int i=0;i<outputs.Length;i++)
                        {
                            outputs[i].IsEnable = value;
                        }
                    }
                    setEnabled = value; 
            }
        }

        private bool showInfoLabel = true;
        [Category("KOutputsList")]
        [Description("Set enable/disable the info label")]
        public bool ShowInfoLabel
        {
            get { return showInfoLabel; }
            set
            {
                if (outputs != null)
                {
                    for (int i = 0; i < Count; i++)
                    {
                        outputs[i].ShowInfoLabel = value;
                    }
                }
                showInfoLabel = value;
            }
        }

        public delegate void selectedClickHandler(object sender, int index);

        [Category("KOutputsList")]
        [Description("Selection Mouse Click")]
        public event selectedClickHandler selectedClick;
        public delegate void selectedRigthClickHandler(object sender, int index);

        [Category("KOutputsList")]
        [Description("Selection Mouse Rigth Click")]
        public event selectedRigthClickHandler selectedRightClick;

        public delegate void selectedmutedHandler(object sender, int type, int index, bool selected);//type audio or video

        [Category("KOutputsList")]
        [Description("Mute Audio/Video Clicked")]
        public event selectedmutedHandler mutedHandler;

        public OutputList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds every row from the current settings. Each row is placed directly under the
        /// previous one. With the default row height of 40 and Count = 3, the rows sit at y = 0, 40
        /// and 80, and pos ends at 120. With MaxHeigth set to 100 the list is 100 tall, and
        /// AutoScroll shows the rest.
        /// </summary>
        public void createOutputs() 
        {
            if (outputs != null)
                foreach (KOutputControl old in outputs) old.Dispose();
            Controls.Clear();
            int pos = 0;
            outputs = new KOutputControl[Count];
            patternActive = new bool[Count];
            for (int i = 0; i < Count; i++)
            {
                patternActive[i] = false;
                KOutputControl ic = new KOutputControl();
                ic.Location = new System.Drawing.Point(0, pos);
                ic.OutputLabel = "Output " + (i + 1);
                ic.OutputInfo = "";
                ic.Index = i;
                // Rows are 20 px narrower than the list. Setting Width raises the row's
                // SizeChanged, which rebuilds its bitmap.
                ic.Width = this.Width - 20;
                ic.ShowSignalStatus = showSignalStatus;
                ic.HaveMuteAudioVideo = haveMuteAudioVideo;
                ic.IsEnable = setEnabled;
                ic.ShowInfoLabel = showInfoLabel;
                ic.selectedClick += ic_selectedClick;
                ic.selectedRigthClick+=ic_selectedRigthClick;
                ic.selectedChecked += ic_selectedChecked;
                ic.mutedHandler+=ic_mutedHandler;
                outputs[i] = ic;
                pos += ic.Height;
                Controls.Add(ic);
            }
            if (maxHeigth == 0) Height = pos;
            else Height = Math.Min(pos,maxHeigth);
            // Starts with the first row selected. With Count at zero there is no row to select.
            if (Count > 0) outputs[0].Selected = true;   
        }

        void ic_mutedHandler(object sender, int type, int index, bool selected)
        {
            if (mutedHandler != null)
            {
                mutedHandler(sender, type, index, selected);
            }
        }

        /// <summary>
        /// Returns 1-based row numbers split from a comma-joined string, so the last element is
        /// always empty. With rows 1 and 3 checked, the string "1,3," gives {"1","3",""}. With no
        /// rows checked the result is {""}.
        /// </summary>
        public string[] getCheckedOutputs()
        {
            string outputNumbers = "";
            for (int i = 0; i < Count; i++)
            {
                if (outputs[i].IsChecked)
                {
                    outputNumbers += (i + 1) + ",";
                }
            }
            return outputNumbers.Split(',');
        }

        /// <summary>
        /// A row's checkbox toggle is not passed on. It only clears Selected on every row, and the
        /// check marks stay as they are.
        /// </summary>
        void ic_selectedChecked(object sender, int index)
        {
            for (int i = 0; i < Count; i++)
            {
                outputs[i].Selected = false;
            }
        }

        void ic_selectedRigthClick(object sender, int index)
        {
            if (selectedRightClick != null)
            {
                selectedRightClick(sender, index);
            }
        }

        void ic_selectedClick(object sender, int index)
        {
            if (selectedClick != null) 
            {
                selectedClick(sender, index);
            }
        }

        /// <summary>
        /// Clears every row, then checks and selects the row at the 0-based outputIndex. An index
        /// outside the array throws.
        /// </summary>
        public void selectOutput(int outputIndex, bool select) 
        {
            for (int i = 0; i < Count; i++)
            {
                outputs[i].IsChecked = false;
                outputs[i].Selected = false;
            }
            outputs[outputIndex].IsChecked = select;
            outputs[outputIndex].Selected = select;
        }

        /// <summary>
        /// IsChecked also sets selected, so Selected is then cleared. Rows end up checked but not
        /// selected, and they are still drawn highlighted because they are checked.
        /// </summary>
        public void selectAllOutput(bool select) 
        {
            for (int i = 0; i < Count; i++)
            {
                outputs[i].IsChecked = select;
                outputs[i].Selected = false;
            }
        }

        public void setLabel(int index, string label)
        {
            outputs[index].OutputLabel = label;
        }

        public string getLabel(int index)
        {
             return outputs[index].OutputLabel;
        }

        public void setIcon(int index, int icon)
        {
            outputs[index].IconIndex = icon;
        }

        public int getIcon(int index)
        {
            return outputs[index].IconIndex;
        }

        public void offOutputsVideo()
        {
            for (int i = 0; i < Count; i++)
            {
                outputs[i].Selected = false;
                outputs[i].IsChecked = false;
            }
          
        }

        /// <summary>
        /// Stores the flag on the row only. Nothing is redrawn.
        /// </summary>
        public void SetMute(int idx, bool mute)
        {
            outputs[idx].Mute = mute;
        }

        public bool GetMute(int idx)
        {
            return outputs[idx].Mute;
        }

        /// <summary>
        /// Sets the same info text on every row.
        /// </summary>
        public void setSecondLabels(string label)
        {
            for (int i = 0; i < Count; i++)
            {
                outputs[i].OutputInfo = label;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // OutputList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Name = "OutputList";
            this.Size = new System.Drawing.Size(255, 63);
            this.ResumeLayout(false);

        }
    }
}
