/*
 * Lets the user place cameras into a grid of up to three rows and three columns and builds the
 * camera list for the cells that are filled. A CameraFinder fills the list of available cameras
 * through its found and deleted events. Entries move into grid cells by drag and drop, or by
 * double click when the grid is one by one. Any identity handed back by a cell, cleared from it
 * through the context menu, or dropped when the grid shrinks is put back in the list. Entries
 * without an identity are resolved from their device when they are placed. On View, the filled
 * cells are turned into ICamera objects with their row, column and streaming flag, the compression
 * choice is stored in UserSettings, and the dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using VALVOBEX.NorbeRix.Common.Camera;
using VALVOBEX.NorbeRix.Monitor.Controls;
using VALVOBEX.NorbeRix.Monitor.Languages;
using VALVOBEX.NorbeRix.Monitor.Utils;

namespace VALVOBEX.NorbeRix.Monitor.Forms
{
    public class CameraSelectionForm : BaseForm
    {
        #region Variables

        /// <summary>
        /// Subscribed in the constructor and disposed and set to null in Dispose, so its events
        /// only reach this form while it is open.
        /// </summary>
        private CameraFinder cameraFinder = new CameraFinder();
        /// <summary>
        /// Index in the available list of the item being dragged; DragDrop reads the item from the
        /// list by this index and ignores the drag data.
        /// </summary>
        private int _dragIndex;
        /// <summary>
        /// Right-click position in grid client coordinates, kept so the Clear menu item can find
        /// the cell after the menu closes.
        /// </summary>
        private Point _contextMenuPoint;
        private List<ICamera> _selectedCameras;
        /// <summary>
        /// -1 means no item is armed for dragging; MouseDown sets it only when it is -1, and
        /// MouseMove and MouseUp reset it.
        /// </summary>
        private int _mouseDownIndex = -1;
        private Point _mousePoint = new Point();
        private bool _mouseDown = false;
        #endregion

        #region Properties

        /// <summary>
        /// Mirrors the check box; AddNewCameras reads the box directly and sets each camera's
        /// EnableStreaming to its inverse.
        /// </summary>
        public bool DisableStreaming
        {
            get { return checkBoxDisableStreaming.Checked; }
            set { checkBoxDisableStreaming.Checked = value; }
        }

        #endregion

        #region CameraSelectionForm

        /// <summary>
        /// Rows and Cols must be 1 to 3, because their setters select index value - 1 in combo
        /// boxes that hold three items. The finder events are hooked before the first refresh so
        /// results from the start of the search are caught. Existing controls are placed after the
        /// grid is sized, so their row and column must fit the new size.
        /// </summary>
        public CameraSelectionForm(List<CameraControl> cameraControls, int rows, int cols)
        {
            InitializeComponent();
            InitializeFinder();

            Rows = rows;
            Cols = cols;

            lbxNonSelectedCameras.ValueMember = "Name";
            lbxNonSelectedCameras.DisplayMember = "Name";

            foreach (CameraControl cameraControl in cameraControls)
            {
                cameraGrid1.SetIdentity(cameraControl.Identity, cameraControl.Row, cameraControl.Col);
            }

            UserCall(() => RefreshCameraList());
        }

        /// <summary>
        /// Null until View succeeds, because only AddNewCameras assigns the list.
        /// </summary>
        public List<ICamera> SelectedCameras
        {
            get { return _selectedCameras; }
        }

        /// <summary>
        /// Before shrinking, the cells in the rows being removed are sent back to the list.
        /// Example: 3 rows set to 1 runs x = 2 and then x = 1, covering every column of rows 2 and
        /// 1. Setting the combo index raises SelectedIndexChanged only when the index changes, so
        /// the call back from the combo handler does not loop.
        /// </summary>
        public int Rows
        {
            set
            {
                for (int x = cameraGrid1.Rows - 1; x > value - 1; x--)
                {
                    for (int y = 0; y < cameraGrid1.Cols; y++)
                    {
                        DeselectIdentity(y, x);
                    }
                }

                cameraGrid1.Rows = value;
                cboRows.SelectedIndex = value - 1;
            }

            get
            {
                return cameraGrid1.Rows;
            }

        }

        /// <summary>
        /// Only adds the identity back to the available list; the grid cell itself is not cleared
        /// here.
        /// </summary>
        private void DeselectIdentity(int col, int row)
        {
            var id = cameraGrid1.GetIdentity(row, col);
            if (id != null)
            {
                lbxNonSelectedCameras.Items.Add(new IdentityHolder(id));
            }
        }

        /// <summary>
        /// Same as Rows, but for the columns beyond the new count. The loop variable x is the
        /// column, so the arguments are passed as (col, row).
        /// </summary>
        public int Cols
        {
            set
            {
                for (int x = cameraGrid1.Cols - 1; x > value - 1; x--)
                {
                    for (int y = 0; y < cameraGrid1.Rows; y++)
                    {
                        DeselectIdentity(x, y);
                    }
                }

                cameraGrid1.Cols = value;
                cboColumns.SelectedIndex = value - 1;
            }

            get
            {
                return cameraGrid1.Cols;
            }

        }

        #endregion

        #region GUI events

        private void btnView_Click(object sender, EventArgs e)
        {
            UserCall(ViewCameras);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            UserCall(() => RefreshCameraList());
        }
        #endregion

        #region Methods

        /// <summary>
        /// Only the available list is cleared; cameras already in the grid stay, and CameraFound
        /// skips their names when the search reports them again.
        /// </summary>
        private void RefreshCameraList()
        {
            ClearCameraList();
            cameraFinder.StartFind();
        }

        /// <summary>
        /// An empty grid is allowed only if the user confirms. The combo index maps 0 to High, 1 to
        /// Normal and 2 to Low compression, and any other index, such as -1, maps to High. This is
        /// the reverse of the mapping in LoadResourceStrings.
        /// </summary>
        private void ViewCameras()
        {
            if (!AnyCameraSelected())
            {
                DialogResult result = MessageBox.Show(MonitorResources.QUESTION_NO_CAMERA_SELECTED_CONTINUE, "IR Monitor", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.No)
                {
                    // The dialog stays open when the user declines.
                    return;
                }
            }

            RemoveDeselectedCameras();
            AddNewCameras();

            DialogResult = DialogResult.OK;
            switch (cboCompRatios.SelectedIndex)
            {
                case 2:
                    UserSettings.CompRatio = LiveNET.CompRatio.LowComp;
                    break;
                case 1:
                    UserSettings.CompRatio = LiveNET.CompRatio.NormalComp;
                    break;
                case 0:
                default:
                    UserSettings.CompRatio = LiveNET.CompRatio.HighComp;
                    break;
            }
            Close();
        }

        /// <summary>
        /// The break leaves only the inner loop, but the flag stays true, so the result is correct.
        /// </summary>
        private bool AnyCameraSelected()
        {
            bool anyCameraSelected = false;
            for (int col = 0; col < cameraGrid1.Cols; col++)
            {
                for (int row = 0; row < cameraGrid1.Rows; row++)
                {
                    LiveNET.Identity identity = cameraGrid1.GetIdentity(row, col);
                    if (identity != null)
                    {
                        anyCameraSelected = true;
                        break;
                    }
                }
            }
            return anyCameraSelected;
        }

        /// <summary>
        /// Cells are visited column by column. For a 2 by 2 grid the list order is (row 0, col 0),
        /// (1, 0), (0, 1), (1, 1). A camera already in the list is matched by name and reused.
        /// Otherwise a new one is created with the current time.
        /// </summary>
        private void AddNewCameras()
        {
            _selectedCameras = new List<ICamera>();

            for (int col = 0; col < cameraGrid1.Cols; col++)
            {
                for (int row = 0; row < cameraGrid1.Rows; row++)
                {
                    LiveNET.Identity identity = cameraGrid1.GetIdentity(row, col);
                    if (identity != null)
                    {
                        ICamera camera = GetSelectedCamera(identity);
                        if (camera == null)
                        {
                            camera = CameraFactory.CreateBrandedCamera(identity, DateTime.Now);
                        }
                        camera.EnableStreaming = !checkBoxDisableStreaming.Checked;
                        _selectedCameras.Add(camera);
                        camera.Row = row;
                        camera.Column = col;
                    }
                }
            }
        }

        /// <summary>
        /// Matches the identities left in the available list against the selected cameras by name
        /// and removes those that match. Holders that were never resolved are skipped.
        /// </summary>
        private void RemoveDeselectedCameras()
        {
            foreach (IdentityHolder identityHolder in lbxNonSelectedCameras.Items)
            {
                if (identityHolder.HasIdentity)
                {
                    ICamera camera = GetSelectedCamera(identityHolder.Identity);
                    if (camera != null) _selectedCameras.Remove(camera);
                }
            }
        }

        /// <summary>
        /// Returns the first selected camera whose Name equals the identity's Name, using an
        /// ordinal compare. It returns null when no list exists yet or nothing matches.
        /// </summary>
        private ICamera GetSelectedCamera(LiveNET.Identity identity)
        {

            if (_selectedCameras != null)
            {
                foreach (ICamera camera in _selectedCameras)
                {
                    if (identity.Name == camera.Name) return camera;
                }
            }

            return null;
        }

        private void ClearCameraList()
        {
            this.lbxNonSelectedCameras.Items.Clear();
        }

        /// <summary>
        /// Sends messages from the base form to the status bar label, not to a message box.
        /// </summary>
        protected override void ShowUserMessage(string message)
        {
            this.lblStatusBar.Text = message;
        }

        protected override void ClearUserMessage()
        {
            this.lblStatusBar.Text = String.Empty;
        }


        /// <summary>
        /// Index 0 to 2 maps to 1 to 3 rows. The setter gives any cells that fall outside back to
        /// the list.
        /// </summary>
        private void cboRows_SelectedIndexChanged(object sender, EventArgs e)
        {
            Rows = cboRows.SelectedIndex + 1;
        }

        private void cboColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            Cols = cboColumns.SelectedIndex + 1;
        }

        /// <summary>
        /// Only arms a drag. The drag starts in MouseMove once the pointer moves, so a plain click
        /// or double click does not start one.
        /// </summary>
        private void lbxNonSelectedCameras_MouseDown(object sender, MouseEventArgs e)
        {
            _mouseDown = true;
            int index = lbxNonSelectedCameras.IndexFromPoint(e.X, e.Y);
            if (_mouseDownIndex == -1 && index >= 0 && index < lbxNonSelectedCameras.Items.Count)
            {
                _mouseDownIndex = index;
            }
            _mousePoint = new Point(e.X, e.Y);
        }

        /// <summary>
        /// Copy must be allowed here, matching DoDragDrop's Copy effect, or the grid never gets
        /// DragDrop.
        /// </summary>
        private void cameraGrid1_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Drag coordinates are in screen space, so they are converted to grid client coordinates
        /// before the cell is chosen.
        /// </summary>
        private void cameraGrid1_DragDrop(object sender, DragEventArgs e)
        {
            IdentityHolder identityHolder = lbxNonSelectedCameras.Items[_dragIndex] as IdentityHolder;
            if (identityHolder == null) return;

            // Resolution happens only at placement time; the wait cursor is restored in finally
            // even if ResolvCamera throws.
            if (!identityHolder.HasIdentity && identityHolder.Device != null)
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    ResolvInfo resolv = cameraFinder.ResolvCamera(identityHolder.Device);

                    if (resolv != null)
                    {
                        identityHolder.Identity = resolv.ToIdentity();
                    }
                }
                finally
                {

                    Cursor = Cursors.Default;
                }
            }

            if (identityHolder.HasIdentity)
            {
                // A holder with this ModelID is refused and stays in the list.
                if (identityHolder.Identity.ModelID == "R")
                {
                    MessageBox.Show("Unsupported camera model", MonitorResources.APPLICATION_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                Point point = cameraGrid1.PointToClient(new Point(e.X, e.Y));
                // The dragged item is removed before the returned identity is added. The list is
                // sorted, so adding first could shift the item away from _dragIndex.
                lbxNonSelectedCameras.Items.RemoveAt(_dragIndex);
                var prevCamera = new IdentityHolder(cameraGrid1.SetIdentity(identityHolder.Identity,
                                                                            point));
                // Any older entry with the same name is dropped first, so the list keeps one entry
                // per name.
                if (prevCamera.HasIdentity)
                {
                    if (IsInNonSelectedItemsList(prevCamera.Name))
                    {
                        RemoveFromNonSelectedItemsList(prevCamera.Name);
                    }
                    lbxNonSelectedCameras.Items.Add(prevCamera);
                }
            }
            else
            {
                // Reached when the holder had no device to resolve or ResolvCamera returned null.
                ShowErrorMessageBox(string.Format(MonitorResources.COULD_NOT_RESOLVE_CAMERA_X, identityHolder.Name));
            }
        }

        /// <summary>
        /// Same steps as cameraGrid1_DragDrop for a given list index. x and y both -1 mean cell (0,
        /// 0); any other values are screen coordinates.
        /// </summary>
        private void addCameraFromPointAndIndex(int x, int y, int index)
        {
            IdentityHolder identityHolder = lbxNonSelectedCameras.Items[index] as IdentityHolder;
            if (identityHolder == null) return;

            if (!identityHolder.HasIdentity && identityHolder.Device != null)
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    ResolvInfo resolv = cameraFinder.ResolvCamera(identityHolder.Device);

                    if (resolv != null)
                    {
                        identityHolder.Identity = resolv.ToIdentity();
                    }
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }

            if (identityHolder.HasIdentity)
            {
                if (identityHolder.Identity.ModelID == "R")
                {
                    MessageBox.Show("Unsupported camera model", MonitorResources.APPLICATION_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                IdentityHolder prevCamera;
                if (x == -1 && y == -1)
                {
                    prevCamera = new IdentityHolder((cameraGrid1.SetIdentity(identityHolder.Identity, 0, 0)));

                }
                else
                {
                    Point point = cameraGrid1.PointToClient(new Point(x, y));
                    prevCamera = new IdentityHolder((cameraGrid1.SetIdentity(identityHolder.Identity, point)));
                }
                // Removed after SetIdentity but before the Add below. The sorted list reorders on
                // Add, so index is valid only until then.
                lbxNonSelectedCameras.Items.RemoveAt(index);

                if (prevCamera.HasIdentity)
                {
                    if (IsInNonSelectedItemsList(prevCamera.Name))
                    {
                        RemoveFromNonSelectedItemsList(prevCamera.Name);
                    }
                    lbxNonSelectedCameras.Items.Add(prevCamera);
                }
            }
            else
            {
                ShowErrorMessageBox(string.Format(MonitorResources.COULD_NOT_RESOLVE_CAMERA_X, identityHolder.Name));
            }

        }


        /// <summary>
        /// A right click shows the Clear menu at the click; MouseEventArgs gives client
        /// coordinates, so the saved point needs no conversion.
        /// </summary>
        private void cameraGrid1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                _contextMenuPoint = new Point(e.X, e.Y);
                contextMenuStrip1.Show(cameraGrid1, e.X, e.Y);
            }
        }

        /// <summary>
        /// Setting null at the saved point empties that cell. Whatever identity SetIdentity hands
        /// back is returned to the list.
        /// </summary>
        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var iholder = new IdentityHolder(cameraGrid1.SetIdentity(null, _contextMenuPoint));
            if (iholder.HasIdentity)
            {
                lbxNonSelectedCameras.Items.Add(iholder);
            }
        }

        /// <summary>
        /// A new IP is rejected only if it matches an entry in the available list; cameras already
        /// in the grid are not checked. Every list item is cast to IdentityHolder.
        /// </summary>
        private void buttonAddCamera_Click(object sender, EventArgs e)
        {
            using (var form = new AddCameraForm())
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    string ipAddress = form.CameraIPAddress;
                    bool cameraWithSameIpAlreadyExists = false;
                    for (int i = 0; i < lbxNonSelectedCameras.Items.Count; ++i)
                    {
                        var holder = (IdentityHolder)lbxNonSelectedCameras.Items[i];
                        if (holder.HasIdentity)
                        {
                            if (holder.Identity.IPInfo.IpAddress.Equals(ipAddress))
                            {
                                cameraWithSameIpAlreadyExists = true;
                                break;
                            }
                        }
                    }
                    if (!cameraWithSameIpAlreadyExists)
                    {
                        LiveNET.Identity id;
                        // A finder with the default service value is used only as a factory for
                        // identities. A325 and A320G get finder-made identities; any other type
                        // gets a bare identity with only the name, model and IP set.
                        LiveNET.Finder finder = LiveNET.Finder.CreateFinder(default(LiveNET.Finder.Service));
                        if (form.CameraType == CameraType.A325)
                        {
                            id = finder.CreateSCameraIdentity(ipAddress);
                        }
                        else if (form.CameraType == CameraType.A320G)
                        {
                            id = finder.CreateRCameraIdentity(ipAddress);
                        }
                        else
                        {
                            id = new LiveNET.Identity();
                            // This name is always replaced below by either the user's name or the
                            // IP address.
                            id.Name = "AXIS";
                            id.ModelID = "AXIS";
                            id.IPInfo = new LiveNET.IPInfo();
                            id.IPInfo.IpAddress = ipAddress;
                        }
                        if (form.UseName)
                        {
                            id.Name = form.CameraName;
                        }
                        else
                        {
                            id.Name = form.CameraIPAddress;
                        }
                        lbxNonSelectedCameras.Items.Add(new IdentityHolder(id));
                    }
                }
            }
        }

        private void InitializeFinder()
        {
            cameraFinder.CameraDeleted += cameraFinder_CameraDeleted;
            cameraFinder.CameraFound += cameraFinder_CameraFound;
        }

        /// <summary>
        /// Unhooks both handlers before disposing, so no finder event runs after disposal. Setting
        /// the field to null makes Dispose skip this on a second call.
        /// </summary>
        private void UnInitializeFinder()
        {
            cameraFinder.CameraDeleted -= cameraFinder_CameraDeleted;
            cameraFinder.CameraFound -= cameraFinder_CameraFound;
            cameraFinder.Dispose();
            cameraFinder = null;            
        }

        /// <summary>
        /// Exact name compare against every holder in the available list.
        /// </summary>
        private bool IsInNonSelectedItemsList(string name)
        {
            foreach (IdentityHolder holder in lbxNonSelectedCameras.Items)
            {
                if (holder.Name == name)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Removes only the first holder with that name. Returning right after RemoveAt means the
        /// loop never continues over the changed collection.
        /// </summary>
        private bool RemoveFromNonSelectedItemsList(string name)
        {
            int index = 0;
            foreach (IdentityHolder holder in lbxNonSelectedCameras.Items)
            {
                if (holder.Name == name)
                {
                    lbxNonSelectedCameras.Items.RemoveAt(index);
                    return true;
                }
                ++index;
            }

            return false;
        }

        /// <summary>
        /// Uses String.CompareTo, which is culture-sensitive, whereas the list checks use ==.
        /// </summary>
        private bool IsCameraInGrid(string name)
        {
            for (int col = 0; col < cameraGrid1.Cols; col++)
            {
                for (int row = 0; row < cameraGrid1.Rows; row++)
                {
                    LiveNET.Identity id = cameraGrid1.GetIdentity(row, col);
                    if (id != null)
                    {
                        if (id.Name.CompareTo(name) == 0)
                            return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Skips names already in the list or the grid, so repeated finds and refreshes do not
        /// create duplicates. Refresh forces the list to redraw the new item.
        /// </summary>
        private void cameraFinder_CameraFound(object sender, CameraInfoEventArgs e)
        {
            if (!IsInNonSelectedItemsList(e.Info.Name) && !IsCameraInGrid(e.Info.Name))
            {
                var identityHolder = new IdentityHolder(e.Info);
                this.lbxNonSelectedCameras.Items.Add(identityHolder);
                this.lbxNonSelectedCameras.Refresh();
            }
        }

        /// <summary>
        /// Only the available list is updated; a deleted camera stays in the grid if it was placed
        /// there.
        /// </summary>
        private void cameraFinder_CameraDeleted(object sender, CameraInfoEventArgs e)
        {
            RemoveFromNonSelectedItemsList(e.Info.Name);
        }

        private void CameraSelectionForm_Load(object sender, EventArgs e)
        {
            LoadResourceStrings();
        }

        /// <summary>
        /// Rebuilds the compression combo and selects the stored setting. A stored value outside
        /// the three known ratios throws ArgumentOutOfRangeException while the form loads.
        /// </summary>
        private void LoadResourceStrings()
        {
            lblInfo.Text = MonitorResources.LABEL_SELECT_CAMERA_INFO;
            grpAvailableCameras.Text = MonitorResources.GROUP_AVAILABLE_CAMERAS;
            grpCameraGrid.Text = MonitorResources.GROUP_CAMERA_GRID;
            btnCancel.Text = MonitorResources.BUTTON_CANCEL;
            btnRefresh.Text = MonitorResources.BUTTON_REFRESH_CAMERA_LIST;
            btnView.Text = MonitorResources.BUTTON_VIEW_CAMERAS_IN_GRID;
            buttonAddCamera.Text = MonitorResources.BUTTON_ADD_CAMERA_TO_LIST;
            lblRows.Text = MonitorResources.LABEL_ROWS;
            lblColumns.Text = MonitorResources.LABEL_COLUMNS;
            clearToolStripMenuItem.Text = MonitorResources.MENUITEM_CLEAR;
            Text = MonitorResources.SELECT_CAMERA_DIALOG_CAPTION;

            cboCompRatios.Items.Clear();
            cboCompRatios.Items.Add(MonitorResources.COMP_RATIO_HIGH);
            cboCompRatios.Items.Add(MonitorResources.COMP_RATIO_NORMAL);
            cboCompRatios.Items.Add(MonitorResources.COMP_RATIO_LOW);
            switch (UserSettings.CompRatio)
            {
                case LiveNET.CompRatio.HighComp:
                    cboCompRatios.SelectedIndex = 0;
                    break;

                case LiveNET.CompRatio.NormalComp:
                    cboCompRatios.SelectedIndex = 1;
                    break;

                case LiveNET.CompRatio.LowComp:
                    cboCompRatios.SelectedIndex = 2;
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Double click places an item only when exactly one item is selected and the grid is one
        /// by one, because then the target cell is clear without a drop point.
        /// </summary>
        private void lbxNonSelectedCameras_DoubleClick(object sender, EventArgs e)
        {
            if (lbxNonSelectedCameras.SelectedItems.Count != 1)
            {
                return;
            }
            if (cameraGrid1.Rows != 1 || cameraGrid1.Cols != 1)
            {
                return;
            }
            addCameraFromPointAndIndex(-1, -1, lbxNonSelectedCameras.SelectedIndex);

        }

        /// <summary>
        /// Starts the drag on the first move away from the press point. _mouseDownIndex is reset
        /// before DoDragDrop so later moves do not start a second drag.
        /// </summary>
        private void lbxNonSelectedCameras_MouseMove(object sender, MouseEventArgs e)
        {
            if (_mouseDown && _mouseDownIndex != -1)
            {
                if (e.X != _mousePoint.X || e.Y != _mousePoint.Y)
                {
                    _dragIndex = _mouseDownIndex;
                    _mouseDownIndex = -1;
                    lbxNonSelectedCameras.DoDragDrop(lbxNonSelectedCameras.Items[_dragIndex], DragDropEffects.Copy);
                }
            }
        }

        #endregion

        /// <summary>
        /// Disarms the drag so the next press can latch a new index.
        /// </summary>
        private void lbxNonSelectedCameras_MouseUp(object sender, MouseEventArgs e)
        {
            _mouseDown = false;
            _mouseDownIndex = -1;
        }

        /// <summary>
        /// Releases the finder once while cameraFinder is still set, then the designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && cameraFinder != null)
            {
                this.UnInitializeFinder();
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private IContainer components;
        private StatusStrip statusBar;
        private ToolStripStatusLabel lblStatusBar;
        private Button btnView;
        private Button btnCancel;
        private Button btnRefresh;
        private ListBox lbxNonSelectedCameras;
        private CameraGrid cameraGrid1;
        private ComboBox cboRows;
        private ComboBox cboColumns;
        private Label lblRows;
        private Label lblColumns;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem clearToolStripMenuItem;
        private GroupBox grpCameraGrid;
        private Label lblInfo;
        private GroupBox grpAvailableCameras;
        private Button buttonAddCamera;
        private CheckBox checkBoxDisableStreaming;
        private ComboBox cboCompRatios;
        private Label lblCompRatio;

        /// <summary>
        /// The row and column combos hold "1" to "3", which limits the grid to three by three.
        /// AllowDrop on the grid lets the drag events fire, and Sorted on the list is why removals
        /// must come before additions. AcceptButton maps Enter to View, and CancelButton maps
        /// Escape to Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.statusBar = new System.Windows.Forms.StatusStrip();
            this.lblStatusBar = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnView = new System.Windows.Forms.Button();
            this.lbxNonSelectedCameras = new System.Windows.Forms.ListBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.cameraGrid1 = new VALVOBEX.NorbeRix.Monitor.Controls.CameraGrid();
            this.cboRows = new System.Windows.Forms.ComboBox();
            this.cboColumns = new System.Windows.Forms.ComboBox();
            this.lblRows = new System.Windows.Forms.Label();
            this.lblColumns = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grpCameraGrid = new System.Windows.Forms.GroupBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.grpAvailableCameras = new System.Windows.Forms.GroupBox();
            this.buttonAddCamera = new System.Windows.Forms.Button();
            this.checkBoxDisableStreaming = new System.Windows.Forms.CheckBox();
            this.cboCompRatios = new System.Windows.Forms.ComboBox();
            this.lblCompRatio = new System.Windows.Forms.Label();
            this.statusBar.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.grpCameraGrid.SuspendLayout();
            this.grpAvailableCameras.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusBar
            // 
            this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatusBar});
            this.statusBar.Location = new System.Drawing.Point(0, 364);
            this.statusBar.Name = "statusBar";
            this.statusBar.Padding = new System.Windows.Forms.Padding(1, 0, 10, 0);
            this.statusBar.Size = new System.Drawing.Size(656, 22);
            this.statusBar.SizingGrip = false;
            this.statusBar.TabIndex = 5;
            this.statusBar.Text = "statusStrip1";
            // 
            // lblStatusBar
            // 
            this.lblStatusBar.Name = "lblStatusBar";
            this.lblStatusBar.Size = new System.Drawing.Size(0, 17);
            // 
            // btnView
            // 
            this.btnView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnView.Location = new System.Drawing.Point(405, 329);
            this.btnView.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(161, 24);
            this.btnView.TabIndex = 3;
            this.btnView.Text = "View cameras in grid";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // lbxNonSelectedCameras
            // 
            this.lbxNonSelectedCameras.FormattingEnabled = true;
            this.lbxNonSelectedCameras.HorizontalScrollbar = true;
            this.lbxNonSelectedCameras.Location = new System.Drawing.Point(13, 22);
            this.lbxNonSelectedCameras.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lbxNonSelectedCameras.Name = "lbxNonSelectedCameras";
            this.lbxNonSelectedCameras.Size = new System.Drawing.Size(362, 212);
            this.lbxNonSelectedCameras.Sorted = true;
            this.lbxNonSelectedCameras.TabIndex = 0;
            this.lbxNonSelectedCameras.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbxNonSelectedCameras_MouseUp);
            this.lbxNonSelectedCameras.DoubleClick += new System.EventHandler(this.lbxNonSelectedCameras_DoubleClick);
            this.lbxNonSelectedCameras.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbxNonSelectedCameras_MouseMove);
            this.lbxNonSelectedCameras.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbxNonSelectedCameras_MouseDown);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(570, 329);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 24);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Location = new System.Drawing.Point(198, 248);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(175, 24);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.Text = "&Refresh camera list";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // cameraGrid1
            // 
            this.cameraGrid1.AllowDrop = true;
            this.cameraGrid1.Location = new System.Drawing.Point(12, 22);
            this.cameraGrid1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cameraGrid1.Name = "cameraGrid1";
            this.cameraGrid1.Size = new System.Drawing.Size(218, 212);
            this.cameraGrid1.TabIndex = 0;
            this.cameraGrid1.Text = "cameraGrid1";
            this.cameraGrid1.DragOver += new System.Windows.Forms.DragEventHandler(this.cameraGrid1_DragOver);
            this.cameraGrid1.DragDrop += new System.Windows.Forms.DragEventHandler(this.cameraGrid1_DragDrop);
            this.cameraGrid1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cameraGrid1_MouseDown);
            // 
            // cboRows
            // 
            this.cboRows.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRows.FormattingEnabled = true;
            this.cboRows.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.cboRows.Location = new System.Drawing.Point(48, 251);
            this.cboRows.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cboRows.Name = "cboRows";
            this.cboRows.Size = new System.Drawing.Size(42, 21);
            this.cboRows.TabIndex = 2;
            this.cboRows.SelectedIndexChanged += new System.EventHandler(this.cboRows_SelectedIndexChanged);
            // 
            // cboColumns
            // 
            this.cboColumns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboColumns.FormattingEnabled = true;
            this.cboColumns.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.cboColumns.Location = new System.Drawing.Point(188, 250);
            this.cboColumns.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cboColumns.Name = "cboColumns";
            this.cboColumns.Size = new System.Drawing.Size(42, 21);
            this.cboColumns.TabIndex = 4;
            this.cboColumns.SelectedIndexChanged += new System.EventHandler(this.cboColumns_SelectedIndexChanged);
            // 
            // lblRows
            // 
            this.lblRows.AutoSize = true;
            this.lblRows.Location = new System.Drawing.Point(10, 255);
            this.lblRows.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblRows.Name = "lblRows";
            this.lblRows.Size = new System.Drawing.Size(34, 13);
            this.lblRows.TabIndex = 1;
            this.lblRows.Text = "Rows";
            // 
            // lblColumns
            // 
            this.lblColumns.AutoSize = true;
            this.lblColumns.Location = new System.Drawing.Point(131, 255);
            this.lblColumns.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblColumns.Name = "lblColumns";
            this.lblColumns.Size = new System.Drawing.Size(47, 13);
            this.lblColumns.TabIndex = 3;
            this.lblColumns.Text = "Columns";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(102, 26);
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Size = new System.Drawing.Size(101, 22);
            this.clearToolStripMenuItem.Text = "Clear";
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
            // 
            // grpCameraGrid
            // 
            this.grpCameraGrid.Controls.Add(this.cboRows);
            this.grpCameraGrid.Controls.Add(this.lblRows);
            this.grpCameraGrid.Controls.Add(this.cameraGrid1);
            this.grpCameraGrid.Controls.Add(this.lblColumns);
            this.grpCameraGrid.Controls.Add(this.cboColumns);
            this.grpCameraGrid.Location = new System.Drawing.Point(405, 40);
            this.grpCameraGrid.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.grpCameraGrid.Name = "grpCameraGrid";
            this.grpCameraGrid.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.grpCameraGrid.Size = new System.Drawing.Size(239, 280);
            this.grpCameraGrid.TabIndex = 2;
            this.grpCameraGrid.TabStop = false;
            this.grpCameraGrid.Text = "Camera Grid";
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfo.Location = new System.Drawing.Point(8, 7);
            this.lblInfo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(372, 15);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "Drag cameras from the list of available cameras to the camera grid";
            // 
            // grpAvailableCameras
            // 
            this.grpAvailableCameras.Controls.Add(this.buttonAddCamera);
            this.grpAvailableCameras.Controls.Add(this.lbxNonSelectedCameras);
            this.grpAvailableCameras.Controls.Add(this.btnRefresh);
            this.grpAvailableCameras.Location = new System.Drawing.Point(11, 40);
            this.grpAvailableCameras.Name = "grpAvailableCameras";
            this.grpAvailableCameras.Size = new System.Drawing.Size(389, 280);
            this.grpAvailableCameras.TabIndex = 1;
            this.grpAvailableCameras.TabStop = false;
            this.grpAvailableCameras.Text = "Available Cameras";
            // 
            // buttonAddCamera
            // 
            this.buttonAddCamera.Location = new System.Drawing.Point(13, 248);
            this.buttonAddCamera.Name = "buttonAddCamera";
            this.buttonAddCamera.Size = new System.Drawing.Size(175, 24);
            this.buttonAddCamera.TabIndex = 2;
            this.buttonAddCamera.Text = "Add camera to list...";
            this.buttonAddCamera.UseVisualStyleBackColor = true;
            this.buttonAddCamera.Click += new System.EventHandler(this.buttonAddCamera_Click);
            // 
            // checkBoxDisableStreaming
            // 
            this.checkBoxDisableStreaming.AutoSize = true;
            this.checkBoxDisableStreaming.Location = new System.Drawing.Point(11, 336);
            this.checkBoxDisableStreaming.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.checkBoxDisableStreaming.Name = "checkBoxDisableStreaming";
            this.checkBoxDisableStreaming.Size = new System.Drawing.Size(109, 17);
            this.checkBoxDisableStreaming.TabIndex = 6;
            this.checkBoxDisableStreaming.Text = "Disable streaming";
            this.checkBoxDisableStreaming.UseVisualStyleBackColor = true;
            // 
            // cboCompRatios
            // 
            this.cboCompRatios.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCompRatios.FormattingEnabled = true;
            this.cboCompRatios.Location = new System.Drawing.Point(295, 334);
            this.cboCompRatios.Margin = new System.Windows.Forms.Padding(2);
            this.cboCompRatios.Name = "cboCompRatios";
            this.cboCompRatios.Size = new System.Drawing.Size(85, 21);
            this.cboCompRatios.TabIndex = 8;
            // 
            // lblCompRatio
            // 
            this.lblCompRatio.AutoSize = true;
            this.lblCompRatio.Location = new System.Drawing.Point(204, 338);
            this.lblCompRatio.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblCompRatio.Name = "lblCompRatio";
            this.lblCompRatio.Size = new System.Drawing.Size(57, 13);
            this.lblCompRatio.TabIndex = 7;
            this.lblCompRatio.Text = "Comp.ratio";
            // 
            // CameraSelectionForm
            // 
            this.AcceptButton = this.btnView;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(656, 386);
            this.Controls.Add(this.cboCompRatios);
            this.Controls.Add(this.lblCompRatio);
            this.Controls.Add(this.checkBoxDisableStreaming);
            this.Controls.Add(this.grpAvailableCameras);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grpCameraGrid);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.btnView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CameraSelectionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Camera selection";
            this.Load += new System.EventHandler(this.CameraSelectionForm_Load);
            this.statusBar.ResumeLayout(false);
            this.statusBar.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.grpCameraGrid.ResumeLayout(false);
            this.grpCameraGrid.PerformLayout();
            this.grpAvailableCameras.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
