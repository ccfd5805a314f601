/*
 * One entry of the chart list as held in memory and stored in the XML file. A new instance has
 * BData false, which CLilac treats as the empty-list placeholder, and empty strings rather than
 * null.
 */
namespace StoryDiagram
{
  public class CDiagramList
  {
    public bool BData
    {
      get; set;
    }
    public int IsData
    {
      get; set;
    }
    public int IsDelete
    {
      get; set;
    }
    public int Index
    {
      get; set;
    }

    public string Name
    {
      get; set;
    }
    public string FileName
    {
      get; set;
    }
    public string Memo
    {
      get; set;
    }

    public CDiagramList()
    {
      BData = false;
      IsData = 0;
      IsDelete = 0;
      Index = 0;
      Name = "";
      FileName = "";
      Memo = "";
    }
  }
}
