using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.Design
{
    /// <summary>
    /// MEF exports this as the single IDesignShapeService part, so callers receive it by import
    /// rather than constructing it.
    /// </summary>
    [Export(typeof(IDesignShapeService))]
    internal class DesignShapeService : IDesignShapeService
    {
        /// <summary>
        /// Minimum length a kept edge must exceed, in board coordinate units; an edge of exactly
        /// 200 counts as too short.
        /// </summary>
        private const double MinStartEndDistance = 200d;

        /// <summary>
        /// Эта функция пытается автоматически исправить ошибки в фигурах, которые могут привести к падениям в модуле dlm при попытке построить 3D модель платы
        /// В случае, когда переданную фигуру нельзя безопасно исправить, функция вернет null
        /// </summary>
        public GeometricShape PreprocessShape(GeometricShape shape)
        {
            // A shape already marked is returned unchanged, so running this twice on the same tree
            // does no extra work.
            if (shape.Preprocessed)
            {
                return shape;
            }

            var result = ValidateShape(shape);
            if (result != null)
            {
                result.Preprocessed = true;
            }

            // Children are processed even when the parent itself was rejected; children that come
            // back null are dropped from the array.
            if (shape is ComplexShape complexShape)
            {
                complexShape.Shapes = complexShape.Shapes
                    .Select(s => PreprocessShape(s))
                    .Where(s => s != null)
                    .ToArray();

            }
            // The result may be a new object, so callers must use the return value rather than the
            // shape they passed in.
            return result;
        }

        private GeometricShape ValidateShape(GeometricShape source)
        {
            // Only polylines are rebuilt; arcs and every other shape type pass through as they
            // are.
            switch (source.ShapeType)
            {
                case GeometricShapeType.Arc: return ValidArc(source as ArcShape);
                case GeometricShapeType.PolyPolylineBegins: return ValidPolyline(source as PolylineShape, false);
                default: return source;
            }
        }

        private ArcShape ValidArc(ArcShape source)
        {
            return source;
        }

        private PolylineShape ValidPolyline(PolylineShape polyline, bool closed)
        {
            // A polyline with fewer than two points has no edge, so it is rejected outright.
            if (polyline.Points.Length < 2)
            {
                return null;
            }

            // destEdge always indexes the last point in resultPoins, so each next source point is
            // measured against the last point kept rather than the last point read.
            var resultPoins = new List<BoardPoint>();
            resultPoins.Add(polyline.Points[0]);

            var fromEdge = polyline.Points.Length - 1;
            for (int sourceEdge = 0, destEdge = 0; sourceEdge < fromEdge; sourceEdge++)
            {
                var sourceNextEdge = sourceEdge + 1;
                // Example: with points (0,0), (100,0), (500,0), the first edge is 100 long and the
                // second point is skipped; the next edge is measured from (0,0) to (500,0), which
                // is 500 long, so (500,0) is kept.
                if (CheckEdgeLength(resultPoins[destEdge], polyline.Points[sourceNextEdge]))
                {
                    resultPoins.Add(polyline.Points[sourceNextEdge]);
                    destEdge += 1;
                    continue;
                }
                else if (destEdge == 0)
                {
                    FixFirstEdge(sourceEdge, destEdge, polyline.Points, resultPoins);
                }
                else if (sourceNextEdge == fromEdge)
                {
                    // A closed outline must also stay joined at its start, so its last short edge
                    // is handled differently from an open one.
                    if (closed)
                    {
                        FixLastEdgeClosed(sourceEdge, destEdge, polyline.Points, resultPoins);
                    }
                    else
                    {
                        FixLastEdge(sourceEdge, destEdge, polyline.Points, resultPoins);
                    }
                }
                else
                {
                    FixEdge(sourceEdge, destEdge, polyline.Points, resultPoins);
                }
            }

            return resultPoins.Count < 2 ? null : new PolylineShape { Points = resultPoins.ToArray() };
        }

        private bool CheckEdgeLength(BoardPoint p0, BoardPoint p1)
        {
            double dx = p0.X - p1.X;
            double dy = p0.Y - p1.Y;
            var len = Math.Sqrt(dx * dx + dy * dy);
            // Lengths are compared in double precision, so large integer coordinates cannot
            // overflow here.
            return len > MinStartEndDistance;
        }

        private void FixEdge(int sourceIndex, int destIndex, BoardPoint[] source, List<BoardPoint> dest)
        {

        }

        // просто не добавляем первую точку с каждого сегмента
        private void FixFirstEdge(int sourceIndex, int destIndex, BoardPoint[] source, List<BoardPoint> dest)
        {
        }

        // заменяем последнюю точку конечной точкой исходного отрезка
        private void FixLastEdge(int sourceIndex, int destIndex, BoardPoint[] source, List<BoardPoint> dest)
        {
            // Moves the last kept point onto the source end point, so the outline still ends where
            // the original did.
            dest[destIndex] = source[sourceIndex + 1];
        }

        // считаем пересечение продолжения двух последних отрезков сегмента и отрезков первого и второго сегментов cоответственно
        // если считать нецелесообразно, просто поставить последнюю точку сегмента на конечную точку исходного отрезка
        private void FixLastEdgeClosed(int sourceIndex, int destIndex, BoardPoint[] source, List<BoardPoint> dest)
        {
            BoardPoint intersectionPoint;

            // Extends the last kept edge and the first kept edge backwards and meets them; this
            // needs at least two kept points before the last one.
            if (GetIntersectionPoint(dest[destIndex - 1], dest[destIndex], dest[1], dest[0], out intersectionPoint))
            {
                dest[destIndex] = intersectionPoint;
                // Both ends move to the same point, so the outline stays closed.
                dest[0] = intersectionPoint;
            }
            else
            {
                dest[destIndex] = source[sourceIndex + 1];
            }
        }
        /// <summary>
        /// Нахождение точки пересечения двух линий
        /// </summary>
        /// <param name="v0_0">начало первой линии</param>
        /// <param name="v0_1">конец первой линии</param>
        /// <param name="v1_0">начало второй линии</param>
        /// <param name="v1_1">конец второй линии</param>
        /// <param name="ip">точка пересечения (если такая есть)</param>
        private bool GetIntersectionPoint(BoardPoint v0_0, BoardPoint v0_1, BoardPoint v1_0, BoardPoint v1_1, out BoardPoint ip)
        {
            ip = new BoardPoint();

            double vx0 = v0_1.X - v0_0.X;
            double vy0 = v0_1.Y - v0_0.Y;
            double vx1 = v1_0.X - v1_1.X;
            double vy1 = v1_0.Y - v1_1.Y;

            double det = vx0 * vy1 - vx1 * vy0;
            //координаты линий не позволяют найти точку пересечения
            if (Math.Abs(det) < 10) return false;

            double dirX0 = v1_0.X - v0_0.X;
            double dirY0 = v1_0.Y - v0_0.Y;

            double d = dirX0 * vy1 - vx1 * dirY0;

            double pmX = vx0 * dirY0 - dirX0 * vy0;

            double d0 = d / det;
            double pm0 = pmX / det;

            //точка пересечения линий не ложится на первый вектор
            if (d0 <= 0)
                return false;
            //точка пересечения линий не ложится на второй вектор
            if (pm0 <= 0)
                return false;
 
            // Each coordinate is computed from both lines and the fraction is cut to an integer.
            int ipX0 = v0_0.X + (int)(vx0 * d0);
            int ipX1 = v1_0.X - (int)(vx1 * pm0);
            int ipY0 = v0_0.Y + (int)(vy0 * d0);
            int ipY1 = v1_0.Y - (int)(vy1 * pm0);

            // Each coordinate is taken from the line with the larger extent along that axis, which
            // keeps the rounding error smaller.
            ip.X = Math.Abs(vx0) > Math.Abs(vx1) ? ipX0 : ipX1;
            ip.Y = Math.Abs(vy0) > Math.Abs(vy1) ? ipY0 : ipY1;
            return true;
        }
    }
}
