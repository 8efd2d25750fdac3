/*
 * A menu item that writes a log entry on every mouse press and holds the same password metadata as
 * the tab page. The constructor hooks MouseDown, and its handler calls DoLogging. DoLogging reads
 * the ID, category and name from the shared info field and falls back to the item's Text when they
 * are not set.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using ac;

namespace ac.Controls.Buttons.Others
{
  public class ToolStripMenuItem : System.Windows.Forms.ToolStripMenuItem, IPasswordInterface, IVersionKeyInterface
  {
    private ac.Controls.strucPasswordInfo m_strucPasswordInfo;

    public ToolStripMenuItem()
      : base()
    {
      // Subscribing here means every instance logs from creation on, without designer wiring, and
      // the entry is written on press rather than on click.
      this.InitializeComponent();
    }

    public VersionKey[] VersionKey
    {
        get;
        set;
    }

    void InitializeComponent()
    {
      this.MouseDown += new MouseEventHandler(this.ToolStripMenuItem_MouseDown);
    }

    void ToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
    {
      this.DoLogging();
    }

    void DoLogging()
    {
      // Logs "Category Name" only when both the ID and the category are set, and the caption
      // otherwise; a null category counts as empty.
      if ((this.Password_ID != Guid.Empty) && !string.IsNullOrEmpty(this.Password_Category))
      {
        // For example, category Admin and name Delete with a non-empty ID log "Admin Delete".
        LogManager.GetInstance().AppendLogEntry(Password_Category + " " + Password_Name, "AppLog", "Program", true);
      }
      else
      {
        LogManager.GetInstance().AppendLogEntry(this.Text, "AppLog", "Program", true);
      };
    }

    [Category("Password Management")]
    public string Password_Category
    {
      get { return m_strucPasswordInfo.Category; }
      set { m_strucPasswordInfo.Category = value; }
    }

    [Category("Password Management")]
    public String Password_Name
    {
      get { return m_strucPasswordInfo.Name; }
      set { m_strucPasswordInfo.Name = value; }
    }

    private strucPasswordInfo Password_Info
    {
      get { return m_strucPasswordInfo; }
      // A null Name or Category keeps the stored value, while the ID is always replaced.
      set
      {
        if (value.Name == null)
        {
          value.Name = m_strucPasswordInfo.Name;
        };
        if (value.Category == null)
        {
          value.Category = m_strucPasswordInfo.Category;
        };
        m_strucPasswordInfo = value;
      }
    }

    /// <summary>
    /// Hidden from the property grid, so the ID is set from code.
    /// </summary>
    [Browsable(false)]
    [Description("The identification of this Password. Used to connect to the appropriate password. Usually this is a GUID")]
    [Category("Password Management")]
    public System.Guid Password_ID
    {
      get { return m_strucPasswordInfo.ID; }
      set { m_strucPasswordInfo.ID = value; }
    }

    public strucPasswordInfo GetPasswordInfo()
    {
      return m_strucPasswordInfo;
    }

    /// <summary>
    /// Replaces name, category and ID at once, nulls included, which can send DoLogging back to
    /// logging the caption.
    /// </summary>
    public void SetPasswordInfo(strucPasswordInfo passwordInfo)
    {
      m_strucPasswordInfo = passwordInfo;
    }
  }
}
