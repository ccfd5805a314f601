/*
 * The card editor of the chart window: group, name, memo and image location of one character. The
 * fields start from the given CPersonData (or a new one); only OK writes them back, and PersonData
 * then hands the data on with its lines and stock-picture number kept.
 */
using System;
using System.Windows.Forms;

namespace StoryDiagram
{
  public partial class FrmPerson : Form
  {
    public CPersonData PersonData { get; }

    public FrmPerson() : this( new CPersonData() )
    {
    }

    public FrmPerson( CPersonData cx )
    {
      InitializeComponent();
      PersonData = cx;
      textGroup.Text = cx.StrCategory;
      textName.Text = cx.StrName;
      textMemo.Text = cx.StrMemo;
      textImageUrl.Text = cx.StrImageUrl;
      StartPosition = FormStartPosition.Manual;
      Location = Properties.Settings.Default.frmPersonPoint;
    }

    private void ButtonOK_Click( object sender, EventArgs e )
    {
      PersonData.StrCategory = textGroup.Text;
      PersonData.StrName = textName.Text;
      PersonData.StrMemo = textMemo.Text;
      PersonData.StrImageUrl = textImageUrl.Text;
    }

    private void FrmPerson_FormClosed( object sender, FormClosedEventArgs e )
    {
      Properties.Settings.Default.frmPersonPoint = Location;
      Properties.Settings.Default.Save();
    }
  }
}
