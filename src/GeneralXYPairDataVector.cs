/*
 * Builds a two-axis sine curve in which both axes hold explicit arrays: axis 1 stores the X
 * (angle) values and axis 0 the Y (sine) values, pair by pair. The constructor creates the axes
 * and a default 10-point curve starting at 0 with step 0.1π. Each CreateNewCurve overload brackets
 * its work with StartObjectChange/EndObjectChange, so listeners see a single end event per curve.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ParamObj;
using DataVectorInterfaces;
using NorleriaUtilities;
using NorleriaDefines;
using CommandInterfaces;


namespace DataVectorBaseItems
	{
	public class GeneralXYPairDataVector : BaseDataVectorObject
		{
		public GeneralXYPairDataVector()
			: base()
			{
			// Both axes must exist before CreateNewCurve, which dereferences the axes at indices 0
			// and 1.
			base.NumberOfAxes = 2;
			this.CreateNewCurve(10, 0, 0.1*Math.PI);
			}

		public override bool CopyTo(IDataVector Obj)
			{
			return base.CopyTo (Obj);
			}

		/// <summary>
		/// The fresh instance's default curve is replaced by CopyTo with this vector's contents.
		/// </summary>
		public override bool CloneTo(out IDataVector Obj)
			{
			Obj = new GeneralXYPairDataVector();
			this.CopyTo(Obj);
			return (true);
			}

		public override object Clone()
			{
            IDataVector TempObj = null;
			this.CloneTo(out TempObj);
			return TempObj;
			}

		public override object CreateNewObject()
			{
			return new GeneralXYPairDataVector();
			}

		/// <summary>
		/// Step = (LastValue − FirstValue)/(NumPoints − 1), so the X values run from FirstValue to
		/// LastValue inclusive. Example: 3 points from 0 to π gives X = 0, π/2, π and Y = 0,
		/// AmplitudeScale, ~0.
		/// </summary>
		public bool CreateNewCurve(int NumPoints, double FirstValue, double LastValue,double AmplitudeScale, string newTitle)
			{
			double InternalValue = 0;
			double[] DataArrayX = null;
			double[] DataArrayY = null;
			double MinY = 10000;
			double MaxY = -10000;

			double StepSize = (LastValue - FirstValue) / (NumPoints - 1);
			IVectorAxis YAxis = null;
			IVectorAxis XAxis = null;
			this.StartObjectChange();
			this.Title = newTitle;
			this.GetAxisByIndex(0,out YAxis);
			this.GetAxisByIndex(1,out XAxis);

			DataArrayX = new double[NumPoints];
			DataArrayY = new double[NumPoints];
			InternalValue = FirstValue;
			for (int Index = 0; Index < NumPoints; Index++)
				{
				// X is stored explicitly for every sample, unlike the implicit angle axis of the
				// continuous vector.
				DataArrayX[Index] = InternalValue;
				DataArrayY[Index] = Math.Sin(InternalValue) * AmplitudeScale;
				InternalValue += StepSize;
				if ( MinY > DataArrayY[Index])
					{
					MinY = DataArrayY[Index];
					}
				if ( MaxY < DataArrayY[Index])
					{
					MaxY = DataArrayY[Index];
					}
				}
			XAxis.SetData(DataArrayX);
			YAxis.SetData(DataArrayY);

			XAxis.AxisLongTitle = "Angle";
			XAxis.AxisShortTitle = "Angle (radians)";
			YAxis.AxisLongTitle = "Amplitude";
			YAxis.AxisShortTitle = "Amplitude of sin wave";

			XAxis.AxisUnit = (int)AxisTypes.angle;
			YAxis.AxisUnit = (int)AxisTypes.independent;

			XAxis.AxisUnitTextShort = "Angle";
			YAxis.AxisUnitTextShort = "Amplitude";

			XAxis.AxisUnitTextLong = "Angle (radians)";
			YAxis.AxisUnitTextLong = "Amplitude of sin wave";

			XAxis.DimensionType = DimensionTypes.X;
			YAxis.DimensionType = DimensionTypes.Y;

			XAxis.First = FirstValue;
			XAxis.Last = LastValue;

			// The Y range is fixed at 0 to 100, independent of the generated values.
			YAxis.First = 0;
			YAxis.Last = 100;

			XAxis.ImplicitData = false;
			YAxis.ImplicitData = false;

			this.EndObjectChange();
			return (true);
			}



		/// <summary>
		/// Y[i] = sin(InitialValue + i*StepSize), unscaled, and the existing title is kept.
		/// </summary>
		public bool CreateNewCurve(int NumPoints, double InitialValue, double StepSize)
			{
			double InternalValue = 0;
			double[] DataArrayX = null;
			double[] DataArrayY = null;
			double MinY = 10000;
			double MaxY = -10000;
			IVectorAxis YAxis = null;
			IVectorAxis XAxis = null;
			this.StartObjectChange();
			this.GetAxisByIndex(0,out YAxis);
			this.GetAxisByIndex(1,out XAxis);

			DataArrayX = new double[NumPoints];
			DataArrayY = new double[NumPoints];
			InternalValue = InitialValue;
			for (int Index = 0; Index < NumPoints; Index++)
				{
				DataArrayX[Index] = InternalValue;
				DataArrayY[Index] = Math.Sin(InternalValue);
				InternalValue += StepSize;
				if ( MinY > DataArrayY[Index])
					{
					MinY = DataArrayY[Index];
					}
				if ( MaxY < DataArrayY[Index])
					{
					MaxY = DataArrayY[Index];
					}
				}
			XAxis.SetData(DataArrayX);
			YAxis.SetData(DataArrayY);

			XAxis.AxisLongTitle = "Angle";
			XAxis.AxisShortTitle = "Angle (radians)";
			YAxis.AxisLongTitle = "Amplitude";
			YAxis.AxisShortTitle = "Amplitude of sin wave";

			XAxis.AxisUnit = (int)AxisTypes.angle;
			YAxis.AxisUnit = (int)AxisTypes.independent;

			XAxis.AxisUnitTextShort = "Angle";
			YAxis.AxisUnitTextShort = "Amplitude";

			XAxis.AxisUnitTextLong = "Angle (radians)";
			YAxis.AxisUnitTextLong = "Amplitude of sin wave";

			XAxis.DimensionType = DimensionTypes.X;
			YAxis.DimensionType = DimensionTypes.Y;

			XAxis.First = InitialValue;
			// The loop ends one step past the last X, so that step is removed. Example: the
			// default 10 points from 0 with step 0.1π give XAxis.Last = 0.9π.
			XAxis.Last = InternalValue - StepSize;

			YAxis.First = 0;
			YAxis.Last = 100;

			XAxis.ImplicitData = false;
			YAxis.ImplicitData = false;

			this.EndObjectChange();
			return (true);
			}
		}
	}
