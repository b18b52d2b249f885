/*
 * Cleans up a collection of straight lines by removing repeats, splitting lines where others cross
 * them, and merging lines that lie along one another. SplitLines and ResolveOverlappingLines only
 * report input indices to replace and the lines that replace them. RebuildOverlappingLines applies
 * an overlap result by dropping the replaced indices and appending the new lines. The recursive
 * version repeats that until a pass keeps the count, or 1000 passes run. Split results are
 * returned for the caller to apply, with Replaced[k] matching NewLines[k].
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CORE.Library.Geometries
{
	public class LineCollectionUtilities
	{
		public class SplitData
		{
			public SplitData()
			{
				this.Replaced = new List<int>();
				this.NewLines = new List<List<Line>>();
			}

			public List<int> Replaced { get; set; }

			public List<List<Line>> NewLines { get; set; }
		}

		public class OverlapData
		{
			public OverlapData()
			{
				this.Replaced = new List<int>();
				this.NewLines = new List<Line>();
			}

			public List<int> Replaced { get; set; }

			public List<Line> NewLines { get; set; }
		}

		public static List<Line> RemoveDuplicateLines(List<Line> lines, double tolerance)
		{
			// Keeps the first of each group of equal lines in input order, comparing each line
			// against every line kept so far.
			List<Line> goodLines = new List<Line>();

			foreach (Line l in lines)
			{
				if (!IsLineInList(goodLines, l))
				{
					goodLines.Add(l);
				}
			}

			return goodLines;
		}

		static bool IsLineInList(List<Line> list, Line line)
		{
			// Comparing against the reversal too makes A→B and B→A count as the same line.
			ACurve revLine = line.GetReversed();

			foreach (Line l in list)
			{
				if (l.Equals(line) || l.Equals(revLine))
					return true;
			}

			return false;
		}

		public static SplitData SplitLines(List<Line> lines, double tolerance, bool xIntersectionsOnly)
		{
			SplitData data = new SplitData();

			for (int i = 0; i < lines.Count; i++)
			{
				Line firstLine = lines[i];
				List<double> splitParams = new List<double>();

				for (int j = 0; j < lines.Count; j++)
				{
					if (i != j)
					{
						Line secondLine = lines[j];
						double tFirst, tSecond;
						// The intersection test uses this fixed tolerance; the caller's tolerance
						// is applied below, as a distance from each line's ends.
						double intTolerance = 1.0E-3;

						if (firstLine.Intersection(secondLine, intTolerance, out tFirst, out tSecond, true))
						{
							// Parameters are clamped to [0,1], then turned into distances along
							// each line; t = 0.0004 on a line of length 10 is 0.004 from the
							// start, which counts as an end when tolerance is 0.01.
							tFirst = Math.Min(1.0, tFirst);
							tFirst = Math.Max(0.0, tFirst);
							tSecond = Math.Min(1.0, tSecond);
							tSecond = Math.Max(0.0, tSecond);

							double firstDist = tFirst * firstLine.Length;
							double secondDist = tSecond * secondLine.Length;

							bool firstAtEnds = firstDist < tolerance || Math.Abs(firstDist - firstLine.Length) < tolerance;
							bool secondAtEnds = secondDist < tolerance || Math.Abs(secondDist - secondLine.Length) < tolerance;

							// With xIntersectionsOnly, the crossing must be interior to both lines
							// (an X). Otherwise a T, where the other line ends on this one, also
							// splits it.
							if (xIntersectionsOnly)
							{
								if (!firstAtEnds && !secondAtEnds)
								{
									splitParams.Add(tFirst);
								}
							}
							else
							{
								if (!firstAtEnds)
								{
									splitParams.Add(tFirst);
								}
							}
						}
					}
				}

				if (splitParams.Count > 0)
				{
					// The pieces keep the original's Status. Replaced and NewLines grow together,
					// so their indices line up.
					List<Line> split = firstLine.Split(splitParams);
					split.ForEach(l => l.Status = firstLine.Status);

					data.Replaced.Add(i);
					data.NewLines.Add(split);
				}
			}

			return data;
		}

		public static List<Line> RebuildOverlappingLinesRecursive(List<Line> lines)
		{
			// Count of the previous pass; a pass whose output has the same count ends the loop.
			int last = lines.Count;
			int maxIterations = 1000;
			int currIter = 0;

			while (currIter < maxIterations)
			{
				lines = RebuildOverlappingLines(lines);

				if (lines.Count == last)
				{
					return lines;
				}

				last = lines.Count;

				currIter++;
			}

			return lines;
		}

		public static List<Line> RebuildOverlappingLines(List<Line> lines)
		{
			List<Line> goodLines = new List<Line>();

			OverlapData overlapData = ResolveOverlappingLines(lines);

			for (int i = 0; i < lines.Count; i++)
			{
				// Replaced can list one index several times, because a line may overlap many
				// others; Contains copes with that.
				if (!overlapData.Replaced.Contains(i))
				{
					goodLines.Add(lines[i]);
				}
			}

			goodLines.AddRange(overlapData.NewLines);

			return goodLines;
		}

		public static OverlapData ResolveOverlappingLines(List<Line> lines)
		{
			// Threshold on closest-point parameters, used to skip pairs that only meet end to end.
			double doubleErrorThresh = 1.0E-3;
			OverlapData data = new OverlapData();

			for (int i = 0; i < lines.Count; i++)
			{
				Line first = lines[i];
				Vertex firstStart = first.Start;
				Vertex firstEnd = first.End;

				for (int j = i + 1; j < lines.Count; j++)
				{
					Line second = lines[j];
					Vertex secondStart = second.Start;
					Vertex secondEnd = second.End;

					// Each line's ends are projected onto the other line. Containment drops one
					// line, and partial overlap replaces both with a single merged line.
					Datas.ClosestPointData secondVStart = second.ClosestPoint(firstStart);
					Datas.ClosestPointData secondEnds = second.ClosestPoint(firstEnd);
					Datas.ClosestPointData firstVStart = first.ClosestPoint(secondStart);
					Datas.ClosestPointData firstVEnds = first.ClosestPoint(secondEnd);

					//If both ends of line 1 are contained in line 2, drop line 1.
					if (secondVStart.IsInDomainAndClose && secondEnds.IsInDomainAndClose)
					{
						data.Replaced.Add(i);
					}

					//Else, if both ends of line 2 are contained in line 1, drop line 2.
					else if (firstVStart.IsInDomainAndClose && firstVEnds.IsInDomainAndClose)
					{
						data.Replaced.Add(j);
					}

					//If first end contained in line 2 AND second start contained in line 1.
					if (secondEnds.IsInDomainAndClose && firstVStart.IsInDomainAndClose)
					{
						// Skips the case where first ends where second starts (parameter near 0 on
						// second, near 1 on first). Otherwise the merged line runs from first's
						// start to second's end.
						if (!(secondEnds.Parameter < doubleErrorThresh && Math.Abs(firstVStart.Parameter - 1.0) < doubleErrorThresh))
						{
							Line l = new Line(firstStart, secondEnd);
							l.Status = first.Status;
							data.Replaced.Add(i);
							data.Replaced.Add(j);
							data.NewLines.Add(l);
						}
					}

					//If first start contained in line 2 AND second end contained in line 1.
					if (secondVStart.IsInDomainAndClose && firstVEnds.IsInDomainAndClose)
					{
						// Mirror case: skipped when second ends where first starts; otherwise the
						// merged line runs from second's start to first's end, and still takes
						// first's Status.
						if (!(firstVEnds.Parameter < doubleErrorThresh && Math.Abs(secondVStart.Parameter - 1.0) < doubleErrorThresh))
						{
							Line l = new Line(secondStart, firstEnd);
							l.Status = first.Status;
							data.Replaced.Add(i);
							data.Replaced.Add(j);
							data.NewLines.Add(l);
						}
					}

				}
			}

			return data;
		}
	}
}
