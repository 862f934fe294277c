/*
 * Builds one side of a comparison view of checker errors. Each node has a header message plus rows
 * for message, Cat, category, group, object and related objects, and each row is flagged Same
 * unless the ErrDiff passed in names that member. Besides error nodes, the class makes filler
 * nodes with a given number of rows marked Alignment, and text-only nodes with no rows. Fields are
 * only appended, so calling the public InitError again on a node adds a second set of rows.
 */
using System.Collections.Generic;

using S57Lib.Geomery;
using S57Lib.Test;

using ENCExpert.EnumToString;

namespace ENCExpert.XmlToTree
{
    public class ErrorNode2
    {
        /// <summary>
        /// True unless the header object is the member reported as different.
        /// </summary>
        public bool Same { get; private set; } = true;


        public readonly bool Alignment;

        public byte Level { get; set; } = 4;

        public List<ErrorFieldNode2> Fields { get; private set; } = new List<ErrorFieldNode2>();



        public ErrorNode2(Err err)
        {
            // None of the checks in InitError test for ErrDiff.Error, so every row is marked same.
            InitError(err, ErrDiff.Error);
        }

        public ErrorNode2(Err err, ErrDiff errDiff)
        {
            InitError(err, errDiff);
        }

        public ErrorNode2(int fieldsСount)
        {
            Message = "Выравнивание";
            Alignment = true;

            // For example, 3 gives three rows titled like the message, and 0 or less gives none.
            for (int i = 0; i < fieldsСount; i++)
            {
                var field = new ErrorFieldNode2() 
                {
                    Title = "Выравнивание",
                    Alignment = true,
                };

                Fields.Add(field);
            }
        }

        public ErrorNode2(string text)
        {
            Message = text;
        }



        public string Message { get; private set; }



        public void InitError(Err err, ErrDiff errDiff = ErrDiff.Error)
        {
            // Without an object, the header is the message itself and no Message row is made; with
            // one, the header is the object without coordinates and the message moves to its own
            // row.
            if (err.Obj == null)
            {
                Message = err.Message;
            }
            else
            {
                Message = ObjToStringWithoutCoordinates(err.Obj);

                // The header shows the object, so it differs when the objects differ.
                Same = errDiff != ErrDiff.Obj;



                var msgNode = new ErrorFieldNode2() { Title = "Message", Message = err.Message, Same = (errDiff == ErrDiff.Msg) ? false : true, Level = 5 };

                Fields.Add(msgNode);
            }



            var catNode = new ErrorFieldNode2() { Title = "Cat", Message = CatToString.ToString(err.Cat), Same = (errDiff == ErrDiff.Cat) ? false : true, Level = 5 };

            Fields.Add(catNode);



            var categoryNode = new ErrorFieldNode2() { Title = "Category", Message = CategoryToString.ToString(err.Category), Same = (errDiff == ErrDiff.Category) ? false : true, Level = 5 };

            Fields.Add(categoryNode);



            var groupNode = new ErrorFieldNode2() { Title = "Group", Message = GroupToString.ToString(err.Group), Same = (errDiff == ErrDiff.Group) ? false : true, Level = 5 };

            Fields.Add(groupNode);



            if (err.Obj != null)
            {
                var objNode = new ErrorFieldNode2() { Title = "Obj", Message = ObjToString(err.Obj), Same = (errDiff == ErrDiff.Obj) ? false : true, Level = 5 };

                Fields.Add(objNode);
            }



            if (err.Related != null)
            {
                foreach (var item in err.Related)
                {
                    // All related rows are flagged together, because ErrDiff names a member, not a
                    // single item.
                    var relatedNode = new ErrorFieldNode2() { Title = "Related", Message = ObjToString(item), Same = (errDiff == ErrDiff.Related) ? false : true, Level = 5 };

                    Fields.Add(relatedNode);
                }
            }
        }



        private string ObjToString(Obj obj)
        {
            // For example, RCNM 100, RCID 25, class name ABC and Num 3 give "100/25 ABC <3>",
            // followed by the coordinate text when a coordinate is set.
            string result = string.Format("{0}/{1}", obj.RCNM, obj.RCID);

            if (obj.ClassName != string.Empty)
                result += " " + obj.ClassName;

            if (obj.Num.HasValue == true)
                result += string.Format(" <{0}>", obj.Num);

            if (obj.Coordinate != null)
                result += " " + Coords.CoordinateToString(obj.Coordinate);

            return result;
        }

        private string ObjToStringWithoutCoordinates(Obj obj)
        {
            string result = string.Format("{0}/{1}", obj.RCNM, obj.RCID);

            if (obj.ClassName != string.Empty)
                result += " " + obj.ClassName;

            if (obj.Num.HasValue == true)
                result += string.Format(" <{0}>", obj.Num);

            return result;
        }
    }
}
