/*
 * Shows a sensor's synchronization settings as three combo variable controls, a label and a
 * DevExpress grid with one cycle-time row per sync group. The constructor fills
 * m_CycleTimeItemList and binds it to the grid. OnInitialised registers each row's variable and a
 * few label and validation variables with the display manager, whose callbacks all go to
 * UIDataItem_Update, which updates rows in place. Both grid columns are unbound, so
 * gridDataView_CustomUnboundColumnData supplies their values and writes edited cycle times back.
 * Column headers are painted by hand.
 */
using System;

namespace SELBERO.PF.UCL2M.UI.Display {
    using SELBERO.BaseUI;
    using SELBERO.BaseUI.Classes;
    using SELBERO.BaseUI.General;
    using SELBERO.BaseUI.GenericControl;
    using SELBERO.DTM.General;
    using SELBERO.PF.BaseUi.UI.Display;
    using SELBERO.PF.UCL2M.Dtm;
    using SELBERO.PF.UCL2M.UI.Controls;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;

    [ComVisible(false)]
    public class ctrlDisplaySensorConfigurationSynchronization : ctrlBaseDisplayControl {
        /// <summary>
        /// Shared by the grid, the update callback and the unbound-column handler. Rows are created
        /// once in the constructor, and after that only their CycleTime changes.
        /// </summary>
        private List<CycleTimeItem> m_CycleTimeItemList;
        private Container components;
        private ctrlDTMVariableControl ctrlVarSelectedSyncRole;
        private BaseButton btHelp;
        private ctrlDTMVariableControl ctrlVarSyncMasterNodeId;
        private ctrlDTMVariableControl ctrlVarSyncGroup;
        private BaseLabel lblLabelSyncCycleTime;
        internal RepositoryItemPictureEdit RepositoryItemPictureEdit1;
        internal RepositoryItemPictureEdit repositoryItemPictureEdit2;
        internal GridControl gridData;
        internal GridView gridDataView;
        private GridColumn gridColGroup;
        private GridColumn gridColCycleTime;

        public ctrlDisplaySensorConfigurationSynchronization()
            : base(VAR.DisplaySensorConfigurationSychronisation.ToString()) {
            // Must run first, because the lines below use the controls it creates.
            this.InitializeComponent();
            this.HelpContextId = @"html\SensorConfigurationSynchronisation.html";
            this.btHelp.VariableName = VAR.ButtonContextHelp.ToString();
            this.btHelp.Click += new EventHandler(this.btHelp_Click);
            this.m_CycleTimeItemList = new List<CycleTimeItem>();
            // Builds one row per cycle-time variable, VarSyncCycleTime1 to VarSyncCycleTime127 (66 to
            // 192), 127 rows in all. The shown group number is i - 66 + 1, so 66 becomes group 1 and
            // 192 becomes group 127. The cast to VAR assumes each value in this range names a
            // cycle-time variable.
            for (int i = (int)VAR.VarSyncCycleTime1; i <= (int)VAR.VarSyncCycleTime127; i++) {
                this.m_CycleTimeItemList.Add(new CycleTimeItem(((i - (int)VAR.VarSyncCycleTime1) + 1), (VAR)i));
            }
            // The list is already full here. Both columns are unbound, so cell values come from
            // the CustomUnboundColumnData handler and not from row properties.
            this.gridData.DataSource = this.m_CycleTimeItemList;
            this.gridDataView.CustomUnboundColumnData += new CustomColumnDataEventHandler(this.gridDataView_CustomUnboundColumnData);
            this.gridDataView.CustomDrawColumnHeader += new ColumnHeaderCustomDrawEventHandler(this.gridDataView_CustomDrawColumnHeader);
            this.ctrlVarSelectedSyncRole.VariableName = VAR.VarSelectedSyncRole.ToString();
            this.ctrlVarSyncGroup.VariableName = VAR.VarSyncGroup.ToString();
            this.ctrlVarSyncMasterNodeId.VariableName = VAR.VarSyncMasterNodeId.ToString();
            this.lblLabelSyncCycleTime.VariableName = VAR.LabelSyncCycleTime.ToString();
        }

        /// <summary>
        /// Releases the designer component container when disposing, then lets the base class
        /// dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The column FieldName strings set here must match the case labels in
        /// gridDataView_CustomUnboundColumnData, or cells stay empty.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ctrlDisplaySensorConfigurationSynchronization));
            this.ctrlVarSelectedSyncRole = new ctrlDTMVariableControl();
            this.btHelp = new BaseButton();
            this.ctrlVarSyncMasterNodeId = new ctrlDTMVariableControl();
            this.ctrlVarSyncGroup = new ctrlDTMVariableControl();
            this.lblLabelSyncCycleTime = new BaseLabel();
            this.RepositoryItemPictureEdit1 = new RepositoryItemPictureEdit();
            this.repositoryItemPictureEdit2 = new RepositoryItemPictureEdit();
            this.gridData = new GridControl();
            this.gridDataView = new GridView();
            this.gridColGroup = new GridColumn();
            this.gridColCycleTime = new GridColumn();
            ((ISupportInitialize)this.RepositoryItemPictureEdit1).BeginInit();
            ((ISupportInitialize)this.repositoryItemPictureEdit2).BeginInit();
            ((ISupportInitialize)this.gridData).BeginInit();
            ((ISupportInitialize)this.gridDataView).BeginInit();
            base.SuspendLayout();
            this.ctrlVarSelectedSyncRole.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ctrlVarSelectedSyncRole.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ctrlVarSelectedSyncRole.LabelWidth = 220;
            this.ctrlVarSelectedSyncRole.Location = new Point(3, 7);
            this.ctrlVarSelectedSyncRole.Name = "ctrlVarSelectedSyncRole";
            this.ctrlVarSelectedSyncRole.ShowEnumItems = enumSDKShowEnumItems.ENUM_APPLICATION;
            this.ctrlVarSelectedSyncRole.ShowToBeWrittenState = false;
            this.ctrlVarSelectedSyncRole.Size = new Size(517, 26);
            this.ctrlVarSelectedSyncRole.StatusVisible = enumStatusVisibilty.STATUS_INVISIBLE;
            this.ctrlVarSelectedSyncRole.TabIndex = 0;
            this.ctrlVarSelectedSyncRole.Text = "#SelectedSynchronizationRole#";
            this.ctrlVarSelectedSyncRole.UnitsValue = "#ms#";
            this.ctrlVarSelectedSyncRole.VariableControlType = enumVariableControlType.VCT_COMBO;
            this.ctrlVarSelectedSyncRole.WriteValueMode = enumWriteValueMode.Instant;
            this.btHelp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btHelp.Image = (Image)resources.GetObject("btHelp.Image");
            this.btHelp.LabelUsage = enumLabelUsage.LABEL_IS_VALUE;
            this.btHelp.Location = new Point(530, 2);
            this.btHelp.Margin = new Padding(3, 4, 3, 4);
            this.btHelp.Name = "btHelp";
            this.btHelp.ReadOnlyColor = Color.Empty;
            this.btHelp.Size = new Size(33, 33);
            this.btHelp.TabIndex = 163;
            this.btHelp.TabStop = false;
            this.btHelp.ValueColor = SystemColors.Control;
            this.ctrlVarSyncMasterNodeId.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ctrlVarSyncMasterNodeId.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ctrlVarSyncMasterNodeId.LabelWidth = 220;
            this.ctrlVarSyncMasterNodeId.Location = new Point(3, 75);
            this.ctrlVarSyncMasterNodeId.Name = "ctrlVarSyncMasterNodeId";
            this.ctrlVarSyncMasterNodeId.ShowEnumItems = enumSDKShowEnumItems.ENUM_APPLICATION;
            this.ctrlVarSyncMasterNodeId.ShowToBeWrittenState = false;
            this.ctrlVarSyncMasterNodeId.Size = new Size(517, 26);
            this.ctrlVarSyncMasterNodeId.StatusVisible = enumStatusVisibilty.STATUS_INVISIBLE;
            this.ctrlVarSyncMasterNodeId.TabIndex = 2;
            this.ctrlVarSyncMasterNodeId.Text = "#SyncMasterNodeId#";
            this.ctrlVarSyncMasterNodeId.VariableControlType = enumVariableControlType.VCT_COMBO;
            this.ctrlVarSyncMasterNodeId.WriteValueMode = enumWriteValueMode.Instant;
            this.ctrlVarSyncGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ctrlVarSyncGroup.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ctrlVarSyncGroup.LabelWidth = 220;
            this.ctrlVarSyncGroup.Location = new Point(3, 43);
            this.ctrlVarSyncGroup.Name = "ctrlVarSyncGroup";
            this.ctrlVarSyncGroup.ShowEnumItems = enumSDKShowEnumItems.ENUM_APPLICATION;
            this.ctrlVarSyncGroup.ShowToBeWrittenState = false;
            this.ctrlVarSyncGroup.Size = new Size(517, 26);
            this.ctrlVarSyncGroup.StatusVisible = enumStatusVisibilty.STATUS_INVISIBLE;
            this.ctrlVarSyncGroup.TabIndex = 1;
            this.ctrlVarSyncGroup.Text = "#SyncGroupt#";
            this.ctrlVarSyncGroup.VariableControlType = enumVariableControlType.VCT_COMBO;
            this.ctrlVarSyncGroup.WriteValueMode = enumWriteValueMode.Instant;
            this.lblLabelSyncCycleTime.Location = new Point(3, 121);
            this.lblLabelSyncCycleTime.Name = "lblLabelSyncCycleTime";
            this.lblLabelSyncCycleTime.Size = new Size(517, 26);
            this.lblLabelSyncCycleTime.TabIndex = 169;
            this.lblLabelSyncCycleTime.Text = "#LabelSyncCycleTime#";
            this.lblLabelSyncCycleTime.TextAlign = ContentAlignment.MiddleLeft;
            this.lblLabelSyncCycleTime.UseMnemonic = false;
            this.lblLabelSyncCycleTime.WriteValueMode = enumWriteValueMode.Instant;
            this.RepositoryItemPictureEdit1.Name = "RepositoryItemPictureEdit1";
            this.repositoryItemPictureEdit2.Name = "repositoryItemPictureEdit2";
            this.gridData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridData.Cursor = Cursors.Default;
            this.gridData.Location = new Point(6, 150);
            this.gridData.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.gridData.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gridData.MainView = this.gridDataView;
            this.gridData.Name = "gridData";
            this.gridData.Size = new Size(514, 132);
            this.gridData.TabIndex = 3;
            this.gridData.ViewCollection.AddRange(new BaseView[] { this.gridDataView });
            this.gridDataView.Appearance.Empty.BorderColor = Color.White;
            this.gridDataView.Appearance.Empty.Options.UseBorderColor = true;
            this.gridDataView.Appearance.EvenRow.BackColor = Color.FromArgb(0xd0, 0xd8, 0xe8);
            this.gridDataView.Appearance.EvenRow.BorderColor = Color.White;
            this.gridDataView.Appearance.EvenRow.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.gridDataView.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridDataView.Appearance.EvenRow.Options.UseBorderColor = true;
            this.gridDataView.Appearance.EvenRow.Options.UseFont = true;
            this.gridDataView.Appearance.HeaderPanel.BackColor = Color.FromArgb(0x4f, 0x81, 0xbd);
            this.gridDataView.Appearance.HeaderPanel.BorderColor = Color.White;
            this.gridDataView.Appearance.HeaderPanel.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.gridDataView.Appearance.HeaderPanel.ForeColor = Color.White;
            this.gridDataView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gridDataView.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.gridDataView.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridDataView.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.gridDataView.Appearance.HorzLine.BackColor = Color.White;
            this.gridDataView.Appearance.HorzLine.Options.UseBackColor = true;
            this.gridDataView.Appearance.OddRow.BackColor = Color.FromArgb(0xe9, 0xed, 0xf4);
            this.gridDataView.Appearance.OddRow.BorderColor = Color.White;
            this.gridDataView.Appearance.OddRow.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.gridDataView.Appearance.OddRow.Options.UseBackColor = true;
            this.gridDataView.Appearance.OddRow.Options.UseBorderColor = true;
            this.gridDataView.Appearance.OddRow.Options.UseFont = true;
            this.gridDataView.Appearance.Row.BorderColor = Color.White;
            this.gridDataView.Appearance.Row.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.gridDataView.Appearance.Row.Options.UseBorderColor = true;
            this.gridDataView.Appearance.Row.Options.UseFont = true;
            this.gridDataView.Appearance.VertLine.BackColor = Color.White;
            this.gridDataView.Appearance.VertLine.Options.UseBackColor = true;
            this.gridDataView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gridDataView.ColumnPanelRowHeight = 25;
            this.gridDataView.Columns.AddRange(new GridColumn[] { this.gridColGroup, this.gridColCycleTime });
            this.gridDataView.FixedLineWidth = 1;
            this.gridDataView.FocusRectStyle = DrawFocusRectStyle.CellFocus;
            this.gridDataView.GridControl = this.gridData;
            this.gridDataView.HorzScrollVisibility = ScrollVisibility.Never;
            this.gridDataView.Name = "gridDataView";
            this.gridDataView.OptionsCustomization.AllowFilter = false;
            this.gridDataView.OptionsDetail.EnableMasterViewMode = false;
            this.gridDataView.OptionsFind.AllowFindPanel = false;
            this.gridDataView.OptionsMenu.EnableColumnMenu = false;
            this.gridDataView.OptionsNavigation.UseTabKey = false;
            this.gridDataView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridDataView.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridDataView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridDataView.OptionsView.EnableAppearanceEvenRow = true;
            this.gridDataView.OptionsView.EnableAppearanceOddRow = true;
            this.gridDataView.OptionsView.ShowGroupPanel = false;
            this.gridDataView.OptionsView.ShowHorizontalLines = DefaultBoolean.True;
            this.gridDataView.OptionsView.ShowIndicator = false;
            this.gridDataView.OptionsView.ShowPreviewRowLines = DefaultBoolean.False;
            this.gridDataView.OptionsView.ShowVerticalLines = DefaultBoolean.True;
            this.gridDataView.RowHeight = 25;
            this.gridDataView.RowSeparatorHeight = 1;
            this.gridDataView.ScrollStyle = ScrollStyleFlags.None;
            this.gridDataView.SynchronizeClones = false;
            this.gridDataView.ViewCaptionHeight = 27;
            this.gridColGroup.Caption = "#Sync Group#";
            this.gridColGroup.FieldName = "gridColGroup";
            this.gridColGroup.Name = "gridColGroup";
            this.gridColGroup.OptionsColumn.AllowEdit = false;
            this.gridColGroup.OptionsColumn.AllowFocus = false;
            this.gridColGroup.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.gridColGroup.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gridColGroup.Visible = true;
            this.gridColGroup.VisibleIndex = 0;
            this.gridColCycleTime.AppearanceCell.Options.UseTextOptions = true;
            this.gridColCycleTime.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
            this.gridColCycleTime.Caption = "#Cycle Time (ms)#";
            this.gridColCycleTime.FieldName = "gridColCycleTime";
            this.gridColCycleTime.Name = "gridColCycleTime";
            this.gridColCycleTime.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.gridColCycleTime.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            this.gridColCycleTime.Visible = true;
            this.gridColCycleTime.VisibleIndex = 1;
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScroll = true;
            base.Controls.Add(this.lblLabelSyncCycleTime);
            base.Controls.Add(this.ctrlVarSyncMasterNodeId);
            base.Controls.Add(this.ctrlVarSelectedSyncRole);
            base.Controls.Add(this.btHelp);
            base.Controls.Add(this.gridData);
            base.Controls.Add(this.ctrlVarSyncGroup);
            this.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Margin = new Padding(3, 4, 3, 4);
            base.Name = "ctrlDisplaySensorConfigurationSynchronization";
            base.Size = new Size(565, 282);
            base.Controls.SetChildIndex(this.ctrlVarSyncGroup, 0);
            base.Controls.SetChildIndex(this.gridData, 0);
            base.Controls.SetChildIndex(this.btHelp, 0);
            base.Controls.SetChildIndex(this.ctrlVarSelectedSyncRole, 0);
            base.Controls.SetChildIndex(this.ctrlVarSyncMasterNodeId, 0);
            base.Controls.SetChildIndex(this.lblLabelSyncCycleTime, 0);
            ((ISupportInitialize)this.RepositoryItemPictureEdit1).EndInit();
            ((ISupportInitialize)this.repositoryItemPictureEdit2).EndInit();
            ((ISupportInitialize)this.gridData).EndInit();
            ((ISupportInitialize)this.gridDataView).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Each registration names the attributes whose changes call UIDataItem_Update. new
        /// enumVarAttribute[1] is a one-element array holding the enum's default value.
        /// </summary>
        protected override void OnInitialised() {
            base.OnInitialised();
            // Tracked for Visible only, because that attribute controls whether the whole grid is
            // shown.
            base.DisplayManager.AddUIDataItem(enumDataset.Peek, VAR.LabelSyncCycleTime.ToString(), new Action<UIDataItem, enumVarAttribute>(this.UIDataItem_Update), new enumVarAttribute[] { enumVarAttribute.Visible });
            base.DisplayManager.AddUIDataItem(enumDataset.Peek, VAR.LabelColSyncGroup.ToString(), new Action<UIDataItem, enumVarAttribute>(this.UIDataItem_Update), new enumVarAttribute[] { enumVarAttribute.Label });
            base.DisplayManager.AddUIDataItem(enumDataset.Peek, VAR.LabelColCycleTime.ToString(), new Action<UIDataItem, enumVarAttribute>(this.UIDataItem_Update), new enumVarAttribute[] { enumVarAttribute.Label });
            base.DisplayManager.AddUIDataItem(enumDataset.Peek, VAR.VarValidateVariable.ToString(), new Action<UIDataItem, enumVarAttribute>(this.UIDataItem_Update), new enumVarAttribute[1]);
            // Registers one variable per row, so each cycle-time change reaches the final else
            // branch of UIDataItem_Update.
            foreach (CycleTimeItem item in this.m_CycleTimeItemList) {
                base.DisplayManager.AddUIDataItem(enumDataset.Peek, item.Variable.ToString(), new Action<UIDataItem, enumVarAttribute>(this.UIDataItem_Update), new enumVarAttribute[1]);
            }
        }

        /// <summary>
        /// May be called off the UI thread. It then re-posts itself with BeginInvoke and returns,
        /// and the posted call checks IsDisposed again before it touches any control.
        /// </summary>
        private void UIDataItem_Update(UIDataItem item, enumVarAttribute attribute) {
            if (!base.IsDisposed) {
                if (base.InvokeRequired) {
                    base.BeginInvoke(new Action<UIDataItem, enumVarAttribute>(this.UIDataItem_Update), new object[] { item, attribute });
                } else if (item.VariableName == VAR.LabelSyncCycleTime.ToString()) {
                    // The label variable's visibility drives the grid, not the label itself.
                    this.gridData.Visible = item.IsVisible;
                } else if (item.VariableName == VAR.LabelColSyncGroup.ToString()) {
                    this.gridColGroup.Caption = item.Label;
                } else if (item.VariableName == VAR.LabelColCycleTime.ToString()) {
                    this.gridColCycleTime.Caption = item.Label;
                } else if (item.VariableName == VAR.VarValidateVariable.ToString()) {
                    string message = item.Value.ToString();
                    // The validation reply has the form "UPDATE:<variable>=<value>". NextString
                    // takes the text before the separator and leaves the rest in message, so after
                    // both calls message holds only the value. Replies with any other prefix are
                    // ignored.
                    if (ToolFunctions.NextString(ref message, ":") == "UPDATE") {
                        // The text between ':' and '=' names the row's variable. Only the first
                        // matching row is updated, and an unknown name leaves the grid unchanged.
                        string variableName = ToolFunctions.NextString(ref message, "=");
                        foreach (CycleTimeItem row in this.m_CycleTimeItemList) {
                            if (row.Variable.ToString() == variableName) {
                                row.CycleTime = Convert.ToInt32(message);
                                // RefreshDataSource makes the grid ask for the unbound values
                                // again, so the new cycle time is shown.
                                this.gridData.RefreshDataSource();
                                return;
                            }
                        }
                    }
                } else {
                    // Any other registered name is a row variable whose value is taken directly as
                    // the cycle time.
                    foreach (CycleTimeItem row in this.m_CycleTimeItemList) {
                        if (row.Variable.ToString() == item.VariableName) {
                            row.CycleTime = (int)item.Value;
                            this.gridData.RefreshDataSource();
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Called by the grid for each row and unbound column. IsGetData is set when a cell is
        /// displayed, and IsSetData is set when an edit is committed.
        /// </summary>
        private void gridDataView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e) {
            CycleTimeItem row = e.Row as CycleTimeItem;
            if (row != null) {
                if (e.IsGetData) {
                    switch (e.Column.FieldName) {
                        case "gridColGroup":
                            // Shows the one-based group number stored in the row, for example "1"
                            // for the first row.
                            e.Value = row.Index.ToString();
                            break;

                        case "gridColCycleTime":
                            e.Value = row.CycleTime;
                            break;
                    }
                }
                // An edited cycle time is stored in the row, written to its own variable, and then
                // sent as "VALIDATE:<variable>=<value>". The device answers on the same variable
                // with an UPDATE message, which UIDataItem_Update applies to the grid.
                if (e.IsSetData && (e.Column.FieldName == "gridColCycleTime")) {
                    // The column's UnboundType is Integer, so the edited value is an int.
                    row.CycleTime = (int)e.Value;
                    // The raw value is written before the validation request that refers to it.
                    base.WriteVariable(enumDataset.Peek, row.Variable.ToString(), row.CycleTime);
                    base.WriteVariable(enumDataset.Peek, VAR.VarValidateVariable.ToString(), "VALIDATE:" + row.Variable.ToString() + "=" + e.Value.ToString());
                }
            }
        }

        /// <summary>
        /// Replaces the default header painting: it fills the header with the header panel color,
        /// adds white separator stripes, then draws the caption.
        /// </summary>
        private void gridDataView_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e) {
            Rectangle bounds = e.Bounds;
            using (Brush brush = new SolidBrush(this.gridDataView.Appearance.HeaderPanel.BackColor)) {
                e.Cache.FillRectangle(brush, bounds);
            }
            using (Brush whiteBrush = new SolidBrush(Color.White)) {
                // Bottom stripe, 2 pixels high. For example, with Top 0 and Height 25 it covers
                // rows 23 and 24.
                Rectangle rectangle = new Rectangle(bounds.Left, (bounds.Top + bounds.Height) - 2, bounds.Width, 2);
                e.Cache.FillRectangle(whiteBrush, rectangle);
                // Right stripe, 1 pixel wide, at x = Left + Width - 1, so neighbouring headers
                // look separated.
                rectangle = new Rectangle((bounds.Left + bounds.Width) - 1, bounds.Top, 1, bounds.Height);
                e.Cache.FillRectangle(whiteBrush, rectangle);
            }
            e.Appearance.DrawString(e.Cache, e.Info.Caption, e.Info.CaptionRect);
            // Without this, the grid would draw its own header over the custom painting.
            e.Handled = true;
        }
    }
}
