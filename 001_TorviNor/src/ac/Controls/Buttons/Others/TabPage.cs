/*
 * A tab page that carries password metadata (ID, name and category) in one private info field,
 * reachable through single properties or whole-value get and set methods, plus a settable array of
 * version keys.
 */
using System;
using ac;

namespace ac.Controls.Buttons.Others
{
  public class TabPage : System.Windows.Forms.TabPage, IPasswordInterface, IVersionKeyInterface
  {
    private strucPasswordInfo m_strucPasswordInfo;

    public VersionKey[] VersionKey
    {
        get;
        set;
    }

    #region passwortverwaltung

    public string Password_Name
    {
      get { return m_strucPasswordInfo.Name; }
      set { m_strucPasswordInfo.Name = value; }
    }

    public string Password_Category
    {
      get { return m_strucPasswordInfo.Category; }
      set { m_strucPasswordInfo.Category = value; }
    }

    private strucPasswordInfo Password_Info
    {
      get { return m_strucPasswordInfo; }
      // A null Name or Category in the incoming value keeps the stored one, while the ID is always
      // taken from the incoming value.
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

    public Guid Password_ID
    {
      get { return m_strucPasswordInfo.ID; }
      set { m_strucPasswordInfo.ID = value; }
    }

    public strucPasswordInfo GetPasswordInfo()
    {
      return m_strucPasswordInfo;
    }

    /// <summary>
    /// Unlike the Password_Info setter, a null name or category here overwrites the stored one.
    /// </summary>
    public void SetPasswordInfo(strucPasswordInfo passwordInfo)
    {
      m_strucPasswordInfo = passwordInfo;
    }
    #endregion
  }
}
