// Helpers that run the program's forms on a thread of their own and answer its modal dialogs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior( DisableTestParallelization = true )]

namespace StoryDiagram.Tests
{
  static class Ui
  {
    /// <summary>Runs the body on an STA thread with fresh settings and rethrows what it threw.</summary>
    public static void Run( Action body )
    {
      Exception error = null;
      var t = new Thread( () =>
      {
        try
        {
          // A new user's run: Mono's Reset() keeps some saved values, so the settings file goes.
          var data = Environment.GetFolderPath( Environment.SpecialFolder.LocalApplicationData );
          foreach ( var file in Directory.CreateDirectory( data ).GetFiles( "user.config", SearchOption.AllDirectories )
            .Where( f => File.ReadAllText( f.FullName ).Contains( "StoryDiagram.Properties.Settings" ) ) )
          {
            file.Delete();
          }
          Properties.Settings.Default.Reload();
          body();
        }
        catch ( Exception e )
        {
          error = e;
        }
        finally
        {
          foreach ( var f in Application.OpenForms.Cast<Form>().ToList() )
          {
            f.Dispose();
          }
        }
      } );
      t.SetApartmentState( ApartmentState.STA );
      t.Start();
      t.Join();
      if ( error != null )
      {
        throw new Exception( error.Message, error );
      }
    }

    /// <summary>Runs the action while answering each modal dialog it opens, in order.</summary>
    public static void Answer( Action action, params Action<Form>[] answers )
    {
      var queue = new Queue<Action<Form>>( answers );
      var timer = new System.Windows.Forms.Timer { Interval = 100 };
      timer.Tick += ( s, e ) =>
      {
        var dialog = Application.OpenForms.Cast<Form>().LastOrDefault( f => f.Modal && f.Visible );
        if ( dialog != null && queue.Count > 0 )
        {
          queue.Dequeue()( dialog );
        }
      };
      timer.Start();
      try
      {
        action();
      }
      finally
      {
        timer.Dispose();
      }
      if ( queue.Count > 0 )
      {
        throw new Exception( queue.Count + " dialogs never opened" );
      }
    }

    public static T Field<T>( object o, string name )
    {
      return (T)o.GetType().GetField( name, BindingFlags.NonPublic | BindingFlags.Instance ).GetValue( o );
    }

    public static void SetField( object o, string name, object value )
    {
      o.GetType().GetField( name, BindingFlags.NonPublic | BindingFlags.Instance ).SetValue( o, value );
    }

    public static void Click( object form, string item )
    {
      Field<ToolStripItem>( form, item ).PerformClick();
    }

    public static T Find<T>( Form form, string name ) where T : Control
    {
      return (T)form.Controls.Find( name, true ).Single();
    }

    /// <summary>Raises a control's own protected event method, as a mouse action would.</summary>
    public static void Raise( Control c, string method, EventArgs e )
    {
      typeof( Control ).GetMethod( method, BindingFlags.NonPublic | BindingFlags.Instance ).Invoke( c, new object[] { e } );
    }

    public static Action<Form> Close( DialogResult result )
    {
      return f => f.DialogResult = result;
    }
  }
}
