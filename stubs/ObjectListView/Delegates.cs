// Stand-in for the ObjectListView library: the delegates through which a column reads its rows.
namespace BrightIdeasSoftware
{
    public delegate object AspectGetterDelegate(object rowObject);

    public delegate object ImageGetterDelegate(object rowObject);

    public delegate string AspectToStringConverterDelegate(object value);

    public delegate object GroupKeyGetterDelegate(object rowObject);

    public delegate string GroupKeyToTitleConverterDelegate(object groupKey);

    public delegate void CellEditEventHandler(object sender, CellEditEventArgs e);
}
