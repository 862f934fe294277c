/*
 * Turns one checker result, either an Err or an Error, into a tree node with a header (message,
 * Cat and object text) and a flat list of field rows. Each constructor assigns a property with a
 * private setter. That setter stores the value and runs the matching InitError overload, so all
 * rows are built during construction, once per node. Related objects become untitled rows with
 * Type false, followed by titled summary rows at level 5.
 */
using System.Collections.Generic;

using S57Lib.Test;
using S57Lib.Errors;
using S57Lib.S57Objects;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;

using ENCExpert.ToString;

namespace ENCExpert.XmlToTree
{
    public class ErrorNode
    {
        // Error
        private Error error;

        private Err err;



        /// <summary>
        /// Default depth for an error node; its titled summary rows use 5.
        /// </summary>
        public byte Level { get; private set; } = 4;


        public List<ErrorFieldNode> Fields { get; private set; } = new List<ErrorFieldNode>();



        public ErrorNode(Error error)
        {
            // Goes through the property so its setter fills the node; assigning the field directly
            // would leave Message and Fields empty.
            this.Error = error;

        }

        public ErrorNode(Err err)
        {
            this.Err = err;
        }



        public string ErrorObjectText { get; private set; }


        public string ClassName { get; private set; }

        public string Message { get; private set; }

        public Cat Cat { get; private set; }

        public bool HasObject { get; private set; }

        public Error Error
        {
            get
            {
                return this.error;
            }

            private set
            {
                this.error = value;

                InitError(this.error);
            }
        }

        public Err Err
        {
            get
            {
                return this.err;
            }

            private set
            {
                this.err = value;

                InitError(this.err);
            }
        }



        /// <summary>
        /// In the Err path the primary object, when present, supplies the object text and class
        /// name and sets HasObject, which only this overload sets.
        /// </summary>
        private void InitError(Err err)
        {
            Message = err.Message;
            Cat = err.Cat;

            ErrorObject errObj = null;



            List<ErrorObject> relatedObjects = new List<ErrorObject>();

            if (err.Obj != null)
                errObj = ErrorObject.Create(err.Obj);



            if (errObj != null)
            {
                ErrorObjectText = errObj.ToString();

                ClassName = errObj.ClassName;

                HasObject = true;

                this.Level = 4;
            }



            // Each related Obj becomes its own row, in the order Related yields them, before the
            // Category and References rows.
            if (err.Related != null)
            {
                foreach (Obj item in err.Related)
                {
                    relatedObjects.Add(ErrorObject.Create(item));
                }
            }


            foreach (var item in relatedObjects)
            {
                // Related rows keep the default Level and no Title; Type false tells them apart
                // from the titled summary rows.
                Fields.Add(new ErrorFieldNode()
                {
                    Type = false,
                    Text = item.ToString(),
                    ClassName = item.ClassName,
                    Cat = err.Cat,
                });

            }


            var catNode = new ErrorFieldNode() { Title = "Category", Text = err.Category.ToString(), Cat = err.Cat , Level = 5 };

            Fields.Add(catNode);


            var referencesNode = new ErrorFieldNode() { Title = "References", Text = err.Ref, Cat = err.Cat, Level = 5 };

            Fields.Add(referencesNode);

        }



        /// <summary>
        /// In the Error path the primary object comes from the first non-null of S57Object, FRID
        /// and VRID, in that order, so a later one is ignored when an earlier one is set.
        /// </summary>
        private void InitError(Error error)
        {
            Message = error.XmlMessage;
            Cat = error.Cat;

            ErrorObject errObj = null;



            List<ErrorObject> relatedObjects = new List<ErrorObject>();

            if (error.S57Object != null)
            {
                // Error in the checks below is the property, which already holds this same object
                // because the setter stores it before calling this method.
                errObj = ErrorObject.Create(error.S57Object);

                // Оцениваем новую координату
                if (Error.XmlCoordinateAlt != null)
                    errObj.Coordinate = Error.XmlCoordinateAlt;

                // Each alternative coordinate yields a fresh object for the same record; for
                // example, two coordinates give two related rows that differ only in their
                // coordinate.
                if (error.XmlCoordinatesInRelated != null)
                {
                    foreach (var item in error.XmlCoordinatesInRelated)
                    {
                        var errObjRelated = ErrorObject.Create(error.S57Object);
                        errObjRelated.Coordinate = item;

                        relatedObjects.Add(errObjRelated);
                    }
                }

            }
            else if (error.FRID != null)
            {
                errObj = ErrorObject.Create(error.FRID);

                if (Error.XmlCoordinateAlt != null)
                    errObj.Coordinate = Error.XmlCoordinateAlt;

                if (error.XmlCoordinatesInRelated != null)
                {
                    foreach (var item in error.XmlCoordinatesInRelated)
                    {
                        var errObjRelated = ErrorObject.Create(error.FRID);
                        errObjRelated.Coordinate = item;

                        relatedObjects.Add(errObjRelated);
                    }
                }
            }
            else if (error.VRID != null)
            {
                errObj = ErrorObject.Create(error.VRID);

                if (Error.XmlCoordinateAlt != null)
                    errObj.Coordinate = Error.XmlCoordinateAlt;

                if (error.XmlCoordinatesInRelated != null)
                {
                    foreach (var item in error.XmlCoordinatesInRelated)
                    {
                        var errObjRelated = ErrorObject.Create(error.VRID);
                        errObjRelated.Coordinate = item;

                        relatedObjects.Add(errObjRelated);
                    }
                }
            }



            // With no primary object, ErrorObjectText and ClassName stay null.
            if (errObj != null)
            {
                ErrorObjectText = errObj.ToString();

                ClassName = errObj.ClassName;
            }



            if (error.RelatedObjects != null)
            {
                foreach (S57Object item in error.RelatedObjects)
                {
                    ErrorObject errObjRelated = ErrorObject.Create(item);

                    relatedObjects.Add(errObjRelated);
                }
            }

            // The FRID and VRID related lists are skipped whenever per-coordinate rows exist,
            // while RelatedObjects and XmlRelatedObjects are always added.
            if (error.FRIDRelatedObjects != null && error.XmlCoordinatesInRelated == null)
            {
                foreach (FRID item in error.FRIDRelatedObjects)
                {
                    ErrorObject errObjRelated = ErrorObject.Create(item);

                    relatedObjects.Add(errObjRelated);
                }
            }

            if (error.VRIDRelatedObjects != null && error.XmlCoordinatesInRelated == null)
            {
                foreach (VRID item in error.VRIDRelatedObjects)
                {
                    ErrorObject errObjRelated = ErrorObject.Create(item);

                    relatedObjects.Add(errObjRelated);
                }
            }

            if (error.XmlRelatedObjects != null)
            {
                foreach (Error.XmlRelatedObject item in error.XmlRelatedObjects)
                {
                    ErrorObject errObjRelated = ErrorObject.Create(item);

                    relatedObjects.Add(errObjRelated);
                }
            }



            // Rows follow the list order: coordinate rows, then S57 related, FRID, VRID and
            // finally XML related objects; every row takes the error's Cat.
            foreach (var item in relatedObjects)
            {
                Fields.Add(new ErrorFieldNode()
                {
                    Type = false,
                    Text = item.ToString(),
                    ClassName = item.ClassName,
                    Cat = error.Cat,
                });

            }



            // The four summary rows always follow in the order No, References, Solution, Category,
            // even when their text is null.
            var pdfNode = new ErrorFieldNode() { Title = "No", Text = error.PdfNo, Cat = error.Cat, Level = 5 };

            Fields.Add(pdfNode);


            var referencesNode = new ErrorFieldNode() { Title = "References", Text = error.XmlReferenceNew, Cat = error.Cat, Level = 5 };

            Fields.Add(referencesNode);


            var solutionNode = new ErrorFieldNode() { Title = "Solution", Text = error.Solution, Cat = error.Cat, Level = 5 };

            Fields.Add(solutionNode);


            var catNode = new ErrorFieldNode() { Title = "Category", Text = error.Category.ToString(), Cat = error.Cat, Level = 5 };

            Fields.Add(catNode);

        }



    }
}
