/*
 * The user settings that the windows read and write: window places and sizes, the folder the file
 * dialogs start in, and the choices edited in setting.FrmOption. Save() keeps them for the next run.
 */
using System.Configuration;
using System.Drawing;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo( "StoryDiagram.Tests" )]

namespace StoryDiagram.Properties
{
  internal sealed class Settings : ApplicationSettingsBase
  {
    public static Settings Default { get; } = (Settings)Synchronized( new Settings() );

    /// <summary>
    /// Assigns every setting its loaded value: Mono's Save() writes a setting that was never
    /// assigned in this run as an empty value, which a Color reads back as Color.Empty.
    /// </summary>
    protected override void OnSettingsLoaded( object sender, SettingsLoadedEventArgs e )
    {
      base.OnSettingsLoaded( sender, e );
      foreach ( SettingsProperty property in Properties )
      {
        this[ property.Name ] = this[ property.Name ];
      }
    }

    /// <summary>
    /// The listDoubleClick values: show the chart, or edit its list entry.
    /// </summary>
    public enum ListDoubleClick
    {
      Open,
      Edit
    }

    [UserScopedSetting, DefaultSettingValue( "" )]
    public string defaultFolder
    {
      get { return (string)this[ nameof( defaultFolder ) ]; }
      set { this[ nameof( defaultFolder ) ] = value; }
    }

    [UserScopedSetting, DefaultSettingValue( "0, 0" )]
    public Point frmMainPoint
    {
      get { return (Point)this[ nameof( frmMainPoint ) ]; }
      set { this[ nameof( frmMainPoint ) ] = value; }
    }

    [UserScopedSetting, DefaultSettingValue( "0, 0" )]
    public Point frmFileRegistPoint
    {
      get { return (Point)this[ nameof( frmFileRegistPoint ) ]; }
      set { this[ nameof( frmFileRegistPoint ) ] = value; }
    }

    [UserScopedSetting, DefaultSettingValue( "0, 0" )]
    public Point frmDiagramPoint
    {
      get { return (Point)this[ nameof( frmDiagramPoint ) ]; }
      set { this[ nameof( frmDiagramPoint ) ] = value; }
    }

    [UserScopedSetting, DefaultSettingValue( "0, 0" )]
    public Point frmPersonPoint
    {
      get { return (Point)this[ nameof( frmPersonPoint ) ]; }
      set { this[ nameof( frmPersonPoint ) ] = value; }
    }

    [UserScopedSetting, DefaultSettingValue( "0, 0" )]
    public Size frmMainSize
    {
      get { return (Size)this[ nameof( frmMainSize ) ]; }
      set { this[ nameof( frmMainSize ) ] = value; }
    }

    [UserScopedSetting, DefaultSettingValue( "0, 0" )]
    public Size frmDiagramSize
    {
      get { return (Size)this[ nameof( frmDiagramSize ) ]; }
      set { this[ nameof( frmDiagramSize ) ] = value; }
    }

    /// <summary>
    /// 0 top, 1 right, 2 left, 3 bottom.
    /// </summary>
    [UserScopedSetting, DefaultSettingValue( "0" )]
    public int diagramToolbar
    {
      get { return (int)this[ nameof( diagramToolbar ) ]; }
      set { this[ nameof( diagramToolbar ) ] = value; }
    }

    /// <summary>
    /// A ListDoubleClick value.
    /// </summary>
    [UserScopedSetting, DefaultSettingValue( "0" )]
    public int listDoubleClick
    {
      get { return (int)this[ nameof( listDoubleClick ) ]; }
      set { this[ nameof( listDoubleClick ) ] = value; }
    }

    /// <summary>
    /// 0 selects the card, 1 does nothing, 2 edits it.
    /// </summary>
    [UserScopedSetting, DefaultSettingValue( "2" )]
    public int personDoubleClick
    {
      get { return (int)this[ nameof( personDoubleClick ) ]; }
      set { this[ nameof( personDoubleClick ) ] = value; }
    }

    /// <summary>
    /// 0 to 5: black, blue, green, red, white, yellow.
    /// </summary>
    [UserScopedSetting, DefaultSettingValue( "0" )]
    public int noImageDefault
    {
      get { return (int)this[ nameof( noImageDefault ) ]; }
      set { this[ nameof( noImageDefault ) ] = value; }
    }

    [UserScopedSetting, DefaultSettingValue( "False" )]
    public bool personMinimum
    {
      get { return (bool)this[ nameof( personMinimum ) ]; }
      set { this[ nameof( personMinimum ) ] = value; }
    }

    [UserScopedSetting, DefaultSettingValue( "Red" )]
    public Color personFocusColor
    {
      get { return (Color)this[ nameof( personFocusColor ) ]; }
      set { this[ nameof( personFocusColor ) ] = value; }
    }
  }
}
