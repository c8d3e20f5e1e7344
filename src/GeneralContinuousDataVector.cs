/*
 * Builds a two-axis sine curve. Axis 0 holds explicit amplitude samples, and axis 1 is an angle
 * axis with ImplicitData set, described only by First, Last and NumElements. The constructor
 * creates the two axes and fills them with a default 100-point curve starting at 0 with step 0.1π.
 * Each CreateNewCurve overload wraps its work in StartObjectChange/EndObjectChange, so listeners
 * receive one end event per curve.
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
	public class GeneralContinuousDataVector : BaseDataVectorObject
		{
		public GeneralContinuousDataVector()
			: base()
			{
			// The axes must exist before CreateNewCurve runs, since it fetches indices 0 and 1 and
			// dereferences them.
			base.NumberOfAxes = 2;
			this.CreateNewCurve(100, 0, 0.1*Math.PI);
			}

		public override bool CopyTo(IDataVector Obj)
			{
			return base.CopyTo (Obj);
			}

		/// <summary>
		/// The new instance first builds its default curve in the constructor; CopyTo then
		/// overwrites it with this vector's data.
		/// </summary>
		public override bool CloneTo(out IDataVector Obj)
			{
			Obj = new GeneralContinuousDataVector();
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
			return new GeneralContinuousDataVector();
			}

		/// <summary>
		/// The step spreads NumPoints samples evenly from FirstValue to LastValue inclusive.
		/// Example: 5 points from 0 to π gives step π/4, with samples at 0, π/4, π/2, 3π/4 and π.
		/// With one point the divisor is zero, and only the sample at FirstValue is produced.
		/// </summary>
		public bool CreateNewCurve(int NumPoints, double FirstValue, double LastValue,double AmplitudeScale, string newTitle)
			{
			double InternalValue = 0;
			double[] DataArray = null;
			double MinAmplitude = 10000;
			double MaxAmplitude = -10000;

			double StepSize = (LastValue - FirstValue) / (NumPoints - 1);
			IVectorAxis AngleAxis = null;
			IVectorAxis AmplitudeAxis = null;
			this.StartObjectChange();
			this.Title = newTitle;
			this.GetAxisByIndex(0,out AmplitudeAxis);
			this.GetAxisByIndex(1,out AngleAxis);
			// Only the amplitude axis gets an array; the angle positions follow from First, Last
			// and NumElements set below.
			AngleAxis.ImplicitData = true;
			AmplitudeAxis.ImplicitData = false;
			DataArray = new double[NumPoints];
			InternalValue = FirstValue;
			for (int Index = 0; Index < NumPoints; Index++)
				{
				DataArray[Index] = Math.Sin(InternalValue) * AmplitudeScale;
				InternalValue += StepSize;
				if (MinAmplitude > DataArray[Index])
					{
					MinAmplitude = DataArray[Index];
					}
				if (MaxAmplitude < DataArray[Index])
					{
					MaxAmplitude = DataArray[Index];
					}
				}

			AmplitudeAxis.SetData(DataArray);

			AngleAxis.AxisLongTitle = "";
			AngleAxis.AxisShortTitle = "";
			AngleAxis.AxisUnit = (int)AxisTypes.angle;
			AngleAxis.AxisUnitTextShort = "";
			AngleAxis.AxisUnitTextLong = "";

			AmplitudeAxis.AxisLongTitle = "";
			AmplitudeAxis.AxisShortTitle = "";
			AmplitudeAxis.AxisUnit = (int)AxisTypes.independent;
			AmplitudeAxis.AxisUnitTextShort = "";
			AmplitudeAxis.AxisUnitTextLong = "";

			AngleAxis.DimensionType = DimensionTypes.X;
			AmplitudeAxis.DimensionType = DimensionTypes.Y;

			AngleAxis.First = FirstValue;
			AngleAxis.Last = LastValue;
			AngleAxis.NumElements = DataArray.GetLength(0);

			// The amplitude range is fixed at 0 to 100, whatever the generated values are.
			AmplitudeAxis.First = 0.0;
			AmplitudeAxis.Last = 100.0;

			this.EndObjectChange();
			return (true);
			}



		/// <summary>
		/// Sample i is sin(InitialValue + i*StepSize), with no scaling and the title left
		/// unchanged.
		/// </summary>
		public bool CreateNewCurve(int NumPoints, double InitialValue, double StepSize)
			{
			double InternalValue = 0;
			double[] DataArray = null;
			double MinAmplitude = 10000;
			double MaxAmplitude = -10000;

			IVectorAxis AngleAxis = null;
			IVectorAxis AmplitudeAxis = null;
			this.StartObjectChange();
			this.GetAxisByIndex(0, out AmplitudeAxis);
			this.GetAxisByIndex(1, out AngleAxis);

			AngleAxis.ImplicitData = true;
			AmplitudeAxis.ImplicitData = false;

			DataArray = new double[NumPoints];
			InternalValue = InitialValue;
			for (int Index = 0; Index < NumPoints; Index++)
				{
				DataArray[Index] = Math.Sin(InternalValue);
				InternalValue += StepSize;
				if (MinAmplitude > DataArray[Index])
					{
					MinAmplitude = DataArray[Index];
					}
				if (MaxAmplitude < DataArray[Index])
					{
					MaxAmplitude = DataArray[Index];
					}
				}

			AmplitudeAxis.SetData(DataArray);

			AngleAxis.AxisLongTitle = "Angle";
			AngleAxis.AxisShortTitle = "Angle (radians)";
			AngleAxis.AxisUnit = (int)AxisTypes.angle;
			AngleAxis.AxisUnitTextShort = "Angle";
			AngleAxis.AxisUnitTextLong = "Angle (radians)";

			AmplitudeAxis.AxisLongTitle = "Amplitude";
			AmplitudeAxis.AxisShortTitle = "Amplitude of sin wave";
			AmplitudeAxis.AxisUnit = (int)AxisTypes.independent;
			AmplitudeAxis.AxisUnitTextShort = "Amplitude";
			AmplitudeAxis.AxisUnitTextLong = "Amplitude of sin wave";

			AngleAxis.DimensionType = DimensionTypes.X;
			AmplitudeAxis.DimensionType = DimensionTypes.Y;

			AngleAxis.First = InitialValue;
			// The loop leaves InternalValue one step past the final sample, so one step is
			// subtracted back. Example: 100 points, start 0, step 0.1π ends the loop at 10π,
			// giving Last = 9.9π.
			AngleAxis.Last = InternalValue - StepSize;
			AngleAxis.NumElements = DataArray.GetLength(0);

			AmplitudeAxis.First = 0.0;
			AmplitudeAxis.Last = 100.0;

			this.EndObjectChange();
			return (true);
			}
		}
	}
