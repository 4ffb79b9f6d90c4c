/*
 * Builds and tests 3D boxes and moves points from object to world coordinates. A box starts as
 * BadRect, grows through ExpandFRect, directly or via BoxOf and each entity's GetBoxPoints, and
 * counts as empty while IsBadRect holds.
 */
using System;
using System.Collections.Generic;

namespace DXFImport
{
	public static class DXFConst
	{
		#region Fields
		public const string sModel = "Model";
		public const string sLayout = "Layout1";
		public const string sModelSpace = "*MODEL_SPACE";
		public const string sPaperSpace = "*PAPER_SPACE";
		public const string sActiveVPort = "*ACTIVE";
		// DXF colour number BYLAYER.
		public const int clByLayer = 256;
		#endregion
		#region Methods
		// An empty box: the first ExpandFRect makes it that point.
		public static FRect BadRect()
		{
			FRect AResult;
			AResult.topLeft = new SFPoint(float.MaxValue, -float.MaxValue, -float.MaxValue);
			AResult.bottomRight = new SFPoint(-float.MaxValue, float.MaxValue, float.MaxValue);
			return AResult;
		}
		public static bool IsBadRect(FRect ARect)
		{
			// X alone suffices: a bad box has topLeft.X at float.MaxValue, and after any
			// ExpandFRect topLeft.X is no larger than bottomRight.X.
			return ARect.topLeft.X > ARect.bottomRight.X;
		}
		public static void ExpandFRect(ref FRect ARect, SFPoint APoint)
		{
			// From BadRect, (1,2,3) gives both corners (1,2,3); then (4,-1,0) moves bottomRight to
			// (4,-1,0).
			ARect.topLeft.X = Math.Min(ARect.topLeft.X, APoint.X);
			ARect.topLeft.Y = Math.Max(ARect.topLeft.Y, APoint.Y);
			ARect.topLeft.Z = Math.Max(ARect.topLeft.Z, APoint.Z);
			ARect.bottomRight.X = Math.Max(ARect.bottomRight.X, APoint.X);
			ARect.bottomRight.Y = Math.Min(ARect.bottomRight.Y, APoint.Y);
			ARect.bottomRight.Z = Math.Min(ARect.bottomRight.Z, APoint.Z);
		}
		// Box of the points that the entities report.
		public static FRect BoxOf(IEnumerable<DXFEntity> AEntities)
		{
			FRect AResult = BadRect();
			foreach (DXFEntity AEntity in AEntities)
			{
				// Full is true, so the base GetBoxPoints adds all eight corners; when no entity
				// has a box, BadRect comes back.
				AEntity.GetBoxPoints(delegate(SFPoint APoint) { ExpandFRect(ref AResult, APoint); }, true);
			}
			return AResult;
		}
		// True when an extrusion direction is not 0,0,1.
		public static bool Extruded(SFPoint AExtrusion)
		{
			return AExtrusion.X != 0 || AExtrusion.Y != 0 || AExtrusion.Z != 1;
		}
		static SFPoint Unit(float AX, float AY, float AZ)
		{
			float ALength = (float) Math.Sqrt(AX * AX + AY * AY + AZ * AZ);
			return new SFPoint(AX / ALength, AY / ALength, AZ / ALength);
		}
		static SFPoint Cross(SFPoint A, SFPoint B)
		{
			return Unit(A.Y * B.Z - A.Z * B.Y, A.Z * B.X - A.X * B.Z, A.X * B.Y - A.Y * B.X);
		}
		// Moves a point from the object coordinate system of AExtrusion to world coordinates
		// by the DXF arbitrary axis rule.
		public static void DoExtrusion(ref SFPoint APoint, SFPoint AExtrusion)
		{
			SFPoint N = Unit(AExtrusion.X, AExtrusion.Y, AExtrusion.Z);
			SFPoint Ax;
			// A normal within 1/64 of the Z axis takes world Y to build the object X axis, any
			// other takes world Z. For example, N 0,0,-1 gives Ax (-1,0,0) and Ay (0,1,0), so
			// (3,4,0) becomes (-3,4,0).
			if (Math.Abs(N.X) < 1.0 / 64 && Math.Abs(N.Y) < 1.0 / 64)
			{
				Ax = Cross(new SFPoint(0, 1, 0), N);
			}
			else
			{
				Ax = Cross(new SFPoint(0, 0, 1), N);
			}
			SFPoint Ay = Cross(N, Ax);
			APoint = new SFPoint(APoint.X * Ax.X + APoint.Y * Ay.X + APoint.Z * N.X,
				APoint.X * Ax.Y + APoint.Y * Ay.Y + APoint.Z * N.Y,
				APoint.X * Ax.Z + APoint.Y * Ay.Z + APoint.Z * N.Z);
		}
		#endregion
	}

}
