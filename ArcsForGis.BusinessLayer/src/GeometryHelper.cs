using System;
using System.Collections.Generic;
using System.Linq;
using ArcsForGis.BusinessLayer.Cache;

namespace ArcsForGis.BusinessLayer
{
    /// <summary>
    /// Geometry Helper, calculates polygon and rectangle intersections using the crossing number method.
    /// for more information go to http://geomalgorithms.com/a03-_inclusion.html
    /// </summary>
    public static class GeometryHelper
    {
        /// <summary>
        /// Coordinates are treated as X = longitude and Y = latitude, with Y increasing toward Top.
        /// </summary>
        public struct Segment { public Coord Start; public Coord End; }
        public struct Coord { public double X; public double Y; }
        /// <summary>
        /// Rectangle Bounds
        /// </summary>
        public struct RectBounds { public double Top; public double Bottom; public double Left; public double Right; }

        /// <summary>
        /// Gets the rectangular bounds of an ARCS Entry
        /// </summary>
        /// <param name="oEntry">the ARCS entry</param>
        /// <returns>the bounds</returns>
        public static RectBounds GetBounds(ArcsDisplayDataEntry oEntry)
        {
            RectBounds oBounds = new RectBounds();

            double lon = 0;
            double lat = 0;

            // Sentinels assume longitudes and latitudes within plus or minus 360. If Bounds is
            // empty, the result stays inverted (Left 360, Right -360, Bottom 360, Top -360), and
            // RectangleIntersectsRectangle then reports no intersection with any rectangle.
            double maxlon = -360;
            double minlon = 360;
            double maxlat = -360;
            double minlat = 360;

            foreach (NormalisedGeoPosition oGeoPosition in oEntry.Bounds)
            {
                lon = oGeoPosition.Lon;
                lat = oGeoPosition.Lat;

                if (lon > maxlon)
                    maxlon = lon;
                if (lon < minlon)
                    minlon = lon;
                if (lat > maxlat)
                    maxlat = lat;
                if (lat < minlat)
                    minlat = lat;
            }
            if (oEntry.Chart == "4813-0-1")
            {
                oBounds.Left = minlon;
                oBounds.Bottom = minlat;
                oBounds.Right = maxlon;
                oBounds.Top = maxlat;
            }
            else
            {
                oBounds.Left = minlon;
                oBounds.Bottom = minlat;
                oBounds.Right = maxlon;
                oBounds.Top = maxlat;
            }

            return oBounds;
        }

        /// <summary>
        /// Checks whether a rectangle contains a point
        /// </summary>
        /// <param name="oRect">The rectangle</param>
        /// <param name="oPoint">the point</param>
        /// <returns>does rectangle contain the point, true or not, false</returns>
        public static bool RectangleContainsPoint(RectBounds oRect, Coord oPoint)
        {
            // Edges are inclusive, so a point lying exactly on a border counts as contained.
            if (oPoint.X <= oRect.Right && oPoint.X >= oRect.Left)
                if (oPoint.Y <= oRect.Top && oPoint.Y >= oRect.Bottom)
                    return true;

            return false;

        }

        /// <summary>
        /// Checks whether a rectangle contains a rectangle
        /// </summary>
        /// <param name="oRect1">The rectangle</param>
        /// <param name="oRect2">the rectangle as a parameter</param>
        /// <returns>does rectangle contain the rectangle, true or not, false</returns>
        public static bool RectangleContainsRectangle(RectBounds oRect1, RectBounds oRect2)
        {
            // Inclusive comparisons, so two equal rectangles contain each other.
            bool blnResult =  (oRect1.Top >= oRect2.Top &&
                oRect1.Bottom <= oRect2.Bottom &&
                oRect1.Left <= oRect2.Left &&
                oRect1.Right >= oRect2.Right);
            
            return blnResult;
        }

        /// <summary>
        /// Checks whether a rectangle intersects a rectangle
        /// </summary>
        /// <param name="oRect1">The rectangle</param>
        /// <param name="oRect2">the rectangle as a parameter</param>
        /// <returns>does rectangle intersect the rectangle, true or not, false</returns>
        public static bool RectangleIntersectsRectangle(RectBounds oRect1, RectBounds oRect2)
        {
            // Strict comparisons, so rectangles that only share an edge still intersect. For
            // example, Right 10 against Left 10 returns true.
            bool blnResult = (oRect1.Left > oRect2.Right ||
                         oRect2.Left > oRect1.Right ||
                         oRect1.Bottom > oRect2.Top ||
                         oRect2.Bottom > oRect1.Top);

            return !blnResult;
        }

        /// <summary>
        /// Checks whether a rectangle intersects a polygon
        /// </summary>
        /// <param name="Coords">the polygon coordinates</param>
        /// <param name="oRect">The rectangle</param>
        /// <returns>does rectangle intersect the polygon, true or not, false</returns>
        public static bool RectangleIntersectsPolygon(List<Coord> Coords, RectBounds oRect)
        {
            GeometryHelper.Coord coord1 = new GeometryHelper.Coord();
            coord1.X = oRect.Left; coord1.Y = oRect.Top;

            GeometryHelper.Coord coord2 = new GeometryHelper.Coord();
            coord2.X = oRect.Right; coord2.Y = oRect.Top;

            GeometryHelper.Coord coord3 = new GeometryHelper.Coord();
            coord3.X = oRect.Left; coord3.Y = oRect.Bottom;

            GeometryHelper.Coord coord4 = new GeometryHelper.Coord();
            coord4.X = oRect.Right; coord4.Y = oRect.Bottom;


            // The four corners are tested first, then each polygon vertex and edge, so a polygon
            // lying inside the rectangle or crossing it also gives true.
            bool blnResult = PointInPolygon(coord1, Coords) ||
                             PointInPolygon(coord2, Coords) ||
                             PointInPolygon(coord3, Coords) ||
                             PointInPolygon(coord4, Coords);

            for (int i = 0; i < Coords.Count && !blnResult; i++)
            {
                GeometryHelper.Segment polygonEdge = new GeometryHelper.Segment { Start = Coords[i], End = Coords[(i + 1) % Coords.Count] };
                blnResult = RectangleContainsPoint(oRect, Coords[i]) ||
                            Intersects(new GeometryHelper.Segment { Start = coord1, End = coord2 }, polygonEdge) ||
                            Intersects(new GeometryHelper.Segment { Start = coord3, End = coord4 }, polygonEdge) ||
                            Intersects(new GeometryHelper.Segment { Start = coord1, End = coord3 }, polygonEdge) ||
                            Intersects(new GeometryHelper.Segment { Start = coord2, End = coord4 }, polygonEdge);
            }

            return blnResult;

        }

        /// <summary>
        /// Checks whether a rectangle contains a polygon
        /// </summary>
        /// <param name="Coords">the polygon coordinates</param>
        /// <param name="oRect">The rectangle</param>
        /// <returns>does rectangle contain the polygon, true or not, false</returns>
        public static bool RectangleContainsPolygon(List<Coord> Coords, RectBounds oRect)
        {
            double lon = 0;
            double lat = 0;

            // An empty list leaves the box inverted (Left 360, Right -360), which any rectangle
            // inside the sentinel range contains, so an empty polygon returns true.
            double maxlon = -360;
            double minlon = 360;
            double maxlat = -360;
            double minlat = 360;

            for (int i = 0; i < Coords.Count; i++)
            {

                lon = Coords[i].X;
                lat = Coords[i].Y;

                if (lon > maxlon)
                    maxlon = lon;
                if (lon < minlon)
                    minlon = lon;
                if (lat > maxlat)
                    maxlat = lat;
                if (lat < minlat)
                    minlat = lat;
            }

            GeometryHelper.RectBounds oIcon = new GeometryHelper.RectBounds();
            oIcon.Left = minlon;
            oIcon.Top = maxlat;
            oIcon.Right = maxlon;
            oIcon.Bottom = minlat;

            // Compares against the polygon's bounding box. For example, points (1,1), (4,2) and
            // (3,5) give Left 1, Right 4, Bottom 1, Top 5.
            return RectangleContainsRectangle(oRect, oIcon);

        }

        /// <summary>
        /// Checks whether a polygon contains a rectangle
        /// </summary>
        /// <param name="Coords">the polygon coordinates</param>
        /// <param name="oRect">The rectangle</param>
        /// <returns>does polygon contain the rectangle, true or not, false</returns>
        public static bool PolygonContainsRectangle(List<Coord> Coords, RectBounds oRect)
        {
            GeometryHelper.Coord coord1 = new GeometryHelper.Coord();
            coord1.X = oRect.Left; coord1.Y = oRect.Top;

            GeometryHelper.Coord coord2 = new GeometryHelper.Coord();
            coord2.X = oRect.Right; coord2.Y = oRect.Top;

            GeometryHelper.Coord coord3 = new GeometryHelper.Coord();
            coord3.X = oRect.Left; coord3.Y = oRect.Bottom;

            GeometryHelper.Coord coord4 = new GeometryHelper.Coord();
            coord4.X = oRect.Right; coord4.Y = oRect.Bottom;

            bool blnCoords1 = PointInPolygon(coord1, Coords);
            bool blnCoords2 = PointInPolygon(coord2, Coords);
            bool blnCoords3 = PointInPolygon(coord3, Coords);
            bool blnCoords4 = PointInPolygon(coord4, Coords);

            // All four corners inside is necessary but not enough: a concave polygon can have
            // every corner inside while one of its edges cuts across the rectangle. The edge test
            // below catches that case.
            bool blnResult = blnCoords1 && blnCoords2 && blnCoords3 && blnCoords4;

            if (blnResult)
            {
                GeometryHelper.Segment topEdge = new GeometryHelper.Segment();
                topEdge.Start = coord1;
                topEdge.End = coord2;

                GeometryHelper.Segment bottomEdge = new GeometryHelper.Segment();
                bottomEdge.Start = coord3;
                bottomEdge.End = coord4;

                GeometryHelper.Segment leftEdge = new GeometryHelper.Segment();
                leftEdge.Start = coord1;
                leftEdge.End = coord3;

                GeometryHelper.Segment rightEdge = new GeometryHelper.Segment();
                rightEdge.Start = coord2;
                rightEdge.End = coord4;

                for (int i = 0; i < Coords.Count; i++)
                {
                    GeometryHelper.Segment polygonEdge = new GeometryHelper.Segment();
                    polygonEdge.Start.X = Coords[i].X;
                    polygonEdge.Start.Y = Coords[i].Y;

                    // The last vertex joins back to the first, so the polygon is closed without
                    // repeating the first point.
                    if (i == Coords.Count - 1)
                    {
                        polygonEdge.End.X = Coords[0].X;
                        polygonEdge.End.Y = Coords[0].Y;
                    }
                    else
                    {
                        polygonEdge.End.X = Coords[i + 1].X;
                        polygonEdge.End.Y = Coords[i + 1].Y;

                    }

                    // Intersects counts touching endpoints as crossings, so a polygon edge that
                    // only touches the rectangle border also makes this return false.
                    if (Intersects(topEdge, polygonEdge))
                    {
                        return false;
                    }
                    else if (Intersects(bottomEdge, polygonEdge))
                    {
                        return false;
                    }
                    else if (Intersects(leftEdge, polygonEdge))
                    {
                        return false;
                    }
                    else if (Intersects(rightEdge, polygonEdge))
                    {
                        return false;
                    }
                }

                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Checks whether a point lies within a polygon
        /// </summary>
        /// <param name="coord">the point as coordinates</param>
        /// <param name="Coords">the polygon as coordinates</param>
        /// <returns>does point lie within the polygon</returns>
        public static bool PointInPolygon(Coord coord, List<Coord> Coords)
        {
            Coord c1, c2;

            bool c = false;
            // With fewer than three points there is no area, so every point is reported outside.
            if (Coords.Count < 3) { return false; } // too few coordinates make a valid polygon, so we can do no more

            // first/last point in polygon, to begin with
            GeometryHelper.Coord last = new GeometryHelper.Coord();
            // Starting with the last vertex makes the first pass test the closing edge. Repeating
            // the first point at the end adds a zero-length edge that never straddles and so does
            // no harm.
            last.X = Coords[Coords.Count - 1].X;
            last.Y = Coords[Coords.Count - 1].Y;
            for (int i = 0; i < Coords.Count; ++i)
            {
                GeometryHelper.Coord p = new GeometryHelper.Coord();
                p.X = Coords[i].X;
                p.Y = Coords[i].Y;

                // Ordering the ends so c1.X < c2.X keeps (c2.X - c1.X) positive, which the
                // cross-product test below relies on.
                if (p.X > last.X)
                {
                    c1 = last;
                    c2 = p;
                }
                else
                {
                    c1 = p;
                    c2 = last;
                }
                // are we crossing the edge going up or down?
                if ((p.X < coord.X) == (coord.X <= last.X) && (coord.Y - c1.Y) * (c2.X - c1.X) < (c2.Y - c1.Y) * (coord.X - c1.X))
                {
                    // toggle or flip our crossing number
                    c = !c;
                }
                last = p;
            }
            return c;
        }


        private static bool Intersects(Segment AB, Segment CD)
        {
            double r, s, d;

            // Determine portions along each side of line intercept that the 
            // intercept lies    
            r = (AB.Start.Y - CD.Start.Y) * (CD.End.X - CD.Start.X) - (AB.Start.X - CD.Start.X) * (CD.End.Y - CD.Start.Y);
            // r/d is the position of the crossing along AB and s/d its position along CD. For AB
            // (0,0)-(2,0) and CD (1,-1)-(1,1), r = 2, s = 2 and d = 4, so both give 0.5.
            s = (AB.Start.Y - CD.Start.Y) * (AB.End.X - AB.Start.X) - (AB.Start.X - CD.Start.X) * (AB.End.Y - AB.Start.Y);
            d = (AB.End.X - AB.Start.X) * (CD.End.Y - CD.Start.Y) - (AB.End.Y - AB.Start.Y) * (CD.End.X - CD.Start.X);

            //Segments are parallel
            if (d == 0)
            {
                //Find out if they line on same plane
                if (r == 0)
                {
                    // The overlap test for collinear segments compares both X and Y ranges, in
                    // either direction of each segment.
                    if (Math.Min(AB.Start.X, AB.End.X) > Math.Max(CD.Start.X, CD.End.X) || Math.Min(CD.Start.X, CD.End.X) > Math.Max(AB.Start.X, AB.End.X))
                    {
                        return false;
                    }
                    else if (Math.Min(AB.Start.Y, AB.End.Y) <= Math.Max(CD.Start.Y, CD.End.Y) && Math.Min(CD.Start.Y, CD.End.Y) <= Math.Max(AB.Start.Y, AB.End.Y))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }

            // For the intercept to be on both segments, AB's scalar total should be between 0 and 1,
            // and likewise for CD

            if (r / d < 0 || r / d > 1)
            {
                return false;
            }

            if (s / d < 0 || s / d > 1)
            {
                return false;
            }

            return true;

        }

    }

}
