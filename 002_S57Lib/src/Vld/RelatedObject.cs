/*
 * Wraps one ObjName so each related object is written in its own element; the constructors pass
 * the cell name and source object on to ObjName.
 */
using System.Xml.Serialization;

namespace S57Lib.Vld;
public class RelatedObject
{
    public ObjName ObjName { get; set; }

    public RelatedObject() { }

    public RelatedObject(string cellname)
    {
        ObjName = new ObjName(cellname);
    }

    public RelatedObject(string cellname, object obj)
    {
        ObjName = new ObjName(cellname, obj);
    }
}
