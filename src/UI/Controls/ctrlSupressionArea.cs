/*
 * A framed block for editing one suppression area: a title row, three numeric editors for start
 * point, amplitude and length, and a delete button. Each part is bound to a datapool variable via
 * the properties. Entering any numeric editor re-raises Enter on this control and highlights the
 * title row through SetSelected. ScaleControl resizes the editor rows from the height recorded at
 * construction.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using SELBERO.BaseUI.GenericControl;
using SELBERO.BaseUI.General;

namespace SELBERO.PF.UCL2M.UI.Controls
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ctrlSupressionArea : BaseVariableControl
    {
        private System.ComponentModel.Container components = null;
        private ctrlVariableControl ctrlSuppresionArea;
        private ctrlVariableControl ctrlStartPoint;
        private ctrlVariableControl ctrlAmplitude;
        private System.Windows.Forms.Panel panelData;
        private BaseButton btDelete;
        private ctrlVariableControl ctrlLength;

        private bool m_Selected=false;

        private int m_OrgHeight;

        private const int CRADIUS = 4;

        public ctrlSupressionArea()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            ctrlStartPoint.Enter += new EventHandler(ctrl_Enter);
            ctrlLength.Enter += new EventHandler(ctrl_Enter);
            ctrlAmplitude.Enter += new EventHandler(ctrl_Enter);

            // Captured after InitializeComponent, so it holds the designer row height;
            // ScaleControl multiplies this base rather than the current height, so repeated
            // scaling does not compound.
            m_OrgHeight = ctrlStartPoint.Height;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlSupressionArea));
            this.panelData = new System.Windows.Forms.Panel();
            this.ctrlLength = new SELBERO.BaseUI.GenericControl.ctrlVariableControl();
            this.ctrlAmplitude = new SELBERO.BaseUI.GenericControl.ctrlVariableControl();
            this.ctrlStartPoint = new SELBERO.BaseUI.GenericControl.ctrlVariableControl();
            this.btDelete = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.ctrlSuppresionArea = new SELBERO.BaseUI.GenericControl.ctrlVariableControl();
            this.panelData.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelData
            // 
            this.panelData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelData.Controls.Add(this.ctrlLength);
            this.panelData.Controls.Add(this.ctrlAmplitude);
            this.panelData.Controls.Add(this.ctrlStartPoint);
            this.panelData.Controls.Add(this.btDelete);
            this.panelData.Controls.Add(this.ctrlSuppresionArea);
            this.panelData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelData.Location = new System.Drawing.Point(2, 1);
            this.panelData.Name = "panelData";
            this.panelData.Size = new System.Drawing.Size(189, 102);
            this.panelData.TabIndex = 147;
            // 
            // ctrlLength
            // 
            this.ctrlLength.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlLength.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLength.LabelWidth = 90;
            this.ctrlLength.Location = new System.Drawing.Point(0, 72);
            this.ctrlLength.MaxLength = 4;
            this.ctrlLength.Name = "ctrlLength";
            this.ctrlLength.ShowToBeWrittenState = false;
            this.ctrlLength.Size = new System.Drawing.Size(187, 24);
            this.ctrlLength.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.Hidden;
            this.ctrlLength.TabIndex = 2;
            this.ctrlLength.Text = "#Length#";
            this.ctrlLength.UnitsVisible = true;
            this.ctrlLength.UnitsWidth = 30;
            this.ctrlLength.ValidationVariableName = "VarValidateVariable";
            this.ctrlLength.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.NumBox;
            this.ctrlLength.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.OnValidating;
            // 
            // ctrlAmplitude
            // 
            this.ctrlAmplitude.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlAmplitude.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlAmplitude.LabelWidth = 90;
            this.ctrlAmplitude.Location = new System.Drawing.Point(0, 48);
            this.ctrlAmplitude.MaxLength = 3;
            this.ctrlAmplitude.Name = "ctrlAmplitude";
            this.ctrlAmplitude.ShowToBeWrittenState = false;
            this.ctrlAmplitude.Size = new System.Drawing.Size(187, 24);
            this.ctrlAmplitude.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.Hidden;
            this.ctrlAmplitude.TabIndex = 1;
            this.ctrlAmplitude.Text = "#Amplitude#";
            this.ctrlAmplitude.UnitsVisible = true;
            this.ctrlAmplitude.UnitsWidth = 30;
            this.ctrlAmplitude.ValidationVariableName = "VarValidateVariable";
            this.ctrlAmplitude.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.NumBox;
            this.ctrlAmplitude.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.OnValidating;
            // 
            // ctrlStartPoint
            // 
            this.ctrlStartPoint.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlStartPoint.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlStartPoint.LabelWidth = 90;
            this.ctrlStartPoint.Location = new System.Drawing.Point(0, 24);
            this.ctrlStartPoint.MaxLength = 4;
            this.ctrlStartPoint.Name = "ctrlStartPoint";
            this.ctrlStartPoint.ShowToBeWrittenState = false;
            this.ctrlStartPoint.Size = new System.Drawing.Size(187, 24);
            this.ctrlStartPoint.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.Hidden;
            this.ctrlStartPoint.TabIndex = 0;
            this.ctrlStartPoint.Text = "#Start point#";
            this.ctrlStartPoint.UnitsVisible = true;
            this.ctrlStartPoint.UnitsWidth = 30;
            this.ctrlStartPoint.ValidationVariableName = "VarValidateVariable";
            this.ctrlStartPoint.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.NumBox;
            this.ctrlStartPoint.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.OnValidating;
            // 
            // btDelete
            // 
            this.btDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btDelete.BackColor = System.Drawing.Color.White;
            this.btDelete.Image = ((System.Drawing.Image)(resources.GetObject("btDelete.Image")));
            this.btDelete.LabelUsage = SELBERO.BaseUI.enumLabelUsage.NoLabel;
            this.btDelete.Location = new System.Drawing.Point(163, -1);
            this.btDelete.Name = "btDelete";
            this.btDelete.ReadOnlyColor = System.Drawing.Color.Empty;
            this.btDelete.Size = new System.Drawing.Size(24, 24);
            this.btDelete.TabIndex = 144;
            this.btDelete.TabStop = false;
            this.btDelete.UseVisualStyleBackColor = false;
            this.btDelete.ValueColor = System.Drawing.Color.Empty;
            // 
            // ctrlSuppresionArea
            // 
            this.ctrlSuppresionArea.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlSuppresionArea.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlSuppresionArea.Location = new System.Drawing.Point(0, 0);
            this.ctrlSuppresionArea.Name = "ctrlSuppresionArea";
            this.ctrlSuppresionArea.Size = new System.Drawing.Size(187, 24);
            this.ctrlSuppresionArea.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.Hidden;
            this.ctrlSuppresionArea.TabIndex = 143;
            this.ctrlSuppresionArea.TabStop = false;
            this.ctrlSuppresionArea.Text = "Suppression Area";
            this.ctrlSuppresionArea.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.OnValidating;
            // 
            // ctrlSupressionArea
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.panelData);
            this.Name = "ctrlSupressionArea";
            this.Padding = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.Size = new System.Drawing.Size(193, 104);
            this.panelData.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Each variable control in the panel gets a height of factor × m_OrgHeight (24 × 1.25 =
        /// 30) plus the same factor for its own contents. The panel check covers calls before the
        /// panel exists.
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);

            if (panelData != null)
            {
                foreach (Control ctrl in panelData.Controls)
                {
                    ctrlVariableControl vc =ctrl as ctrlVariableControl;
                    if (vc != null)
                    {
                        ctrl.Height = (int)(factor.Height * m_OrgHeight);
                        vc.SetScaleFacor(factor);
                    }
                }
            }
        }

        protected override void OnVariableNameChanged()
        {
            base.OnVariableNameChanged();

            // The title row follows this control's own variable name.
            ctrlSuppresionArea.VariableName = VariableName;
        }

        #region Properties

        [DefaultValue("")]
        public string StartPointVariable
        {
            get { return ctrlStartPoint.VariableName; }
            set { ctrlStartPoint.VariableName = value; }
        }

        [DefaultValue("")]
        public string AmplitudeVariable
        {
            get { return ctrlAmplitude.VariableName; }
            set { ctrlAmplitude.VariableName = value; }
        }

        [DefaultValue("")]
        public string LengthVariable
        {
            get { return ctrlLength.VariableName; }
            set { ctrlLength.VariableName = value; }
        }

        [DefaultValue("")]
        public string ButtonDeleteVariable
        {
            get { return btDelete.VariableName; }
            set { btDelete.VariableName = value; }
        }

        #endregion

        #region Public Methods

        public void SetSelected(Boolean selected)
        {
            if (m_Selected != selected)
            {
                m_Selected = selected;
                // Only the title row changes colour. Color.Empty lets it fall back to its
                // inherited background when deselected.
                this.ctrlSuppresionArea.BackColor = (m_Selected) ? SystemColors.ActiveCaption : Color.Empty;
            }
        }

        private void ctrl_Enter(object sender, EventArgs e)
        {
            // Re-raises the child's Enter as this control's own, so a parent sees which area is
            // being edited, then highlights it.
            OnEnter(e);

            this.SetSelected(true);
        }

        #endregion
    }
}
