/*
 * Static factories for two-dimensional measurement data. Each one builds a label, rectangle,
 * circle or marker object from the id, name and page, fills in its shape values, and returns it
 * typed as Data. The class is abstract and holds no state, so it is used only through these
 * methods.
 */
using SelroLia.Drawing;

namespace SelroLia.Model.Measure
{
    public abstract class Data2D
    {
        public static Data CreateLabel(System.UInt64 id, string name, Page page, string text, SelroLia.Drawing.Point point, Point delta)
        {
            Data2DLabel data = new Data2DLabel(id, name, page);
            data.Text = text;
            // The point and delta are stored as given, with no checks.
            data.Origin = point;
            data.Delta = delta;

            return data;
        }

        public static Data CreateRectangle(System.UInt64 id, string name, Page page, SelroLia.Drawing.Rectangle rect)
        {
            Data2DRectangle data = new Data2DRectangle(id, name, page);
            data.Rect = rect;

            return data;
        }

        public static Data CreateCircle(System.UInt64 id, string name, Page page, Point origin, double radius)
        {
            Data2DCircle data = new Data2DCircle(id, name, page);
            data.Origin = origin;
            data.Radius = radius;

            return data;
        }

        public static Data CreateObjectMarker(System.UInt64 id, string name, Page page, ModelObject @object)
        {
            Data2DMarker data = new Data2DMarker(id, name, page);
            // A null object throws NullReferenceException here, before any marker is returned.
            data.IDs.Add(@object.ObjectId);

            return data;
        }

        public static Data CreateObjectMarker(System.UInt64 id, string name, Page page, System.Collections.Generic.List<ObjectId> objectIDs)
        {
            Data2DMarker data = new Data2DMarker(id, name, page);
            // This overload replaces the marker's ID collection with the caller's list instead of
            // adding to it.
            data.IDs = objectIDs;

            return data;
        }

        public static Data CreateObjectMarker(System.UInt64 id, string name, Page page, ObjectId objectID)
        {
            Data2DMarker data = new Data2DMarker(id, name, page);
            // Adds one ID. The model-object overload does the same after reading ObjectId from the
            // object.
            data.IDs.Add(objectID);

            return data;
        }
    }
}
