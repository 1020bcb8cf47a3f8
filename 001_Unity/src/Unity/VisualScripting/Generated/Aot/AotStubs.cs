/*
 * Holds parameterless static stubs. Each stub references one operator of UnityEngine.Object and
 * one matching StaticFunctionInvoker instantiation, and the Preserve attribute keeps the stub
 * through Unity's managed code stripping. Stubs come in threes for each type named in their header
 * comments: an implicit bool conversion, an equality and an inequality. The last type listed has
 * only the conversion and the equality. Each stub builds its operands from default, evaluates the
 * operator into an unread local, constructs an invoker from null with matching generic arguments,
 * and calls two Invoke overloads on it. Every value is local, so the stubs share no state and need
 * no call order.
 */
using System;
using UnityEngine;
using UnityEngine.Scripting;

namespace Unity.VisualScripting.Generated.Aot
{
	[Preserve]
	public partial class AotStubs
	{
		/// <summary>
		/// Preserve applies to the method declared below it, even with the blank line and header
		/// comment in between. Without it, Unity's code stripping may remove the stub, and with it
		/// this reference to the operator and the invoker instantiation.
		/// </summary>
		[Preserve]

		// AotStubs - SplineMesh.ExampleGrowingRoot
		public static void SplineMesh_ExampleGrowingRoot_op_Implicit()
		{
			// default of a reference type is null, so value is null. No engine object is created
			// or looked up anywhere in this stub.
			UnityEngine.Object value = default(UnityEngine.Object);
			// The cast calls UnityEngine.Object's bool conversion, which is true only for an
			// object that exists and has not been destroyed. For the null value here the result is
			// false, and castResult264 is never read afterwards.
			bool castResult264 = (bool)value;
			// The two generic arguments follow the conversion's signature: one UnityEngine.Object
			// parameter and a bool result. The constructor receives null, not a delegate or method
			// reference.
			StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker318 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			// This Invoke overload takes default as its first argument and the operand as its
			// second, matching the one-parameter shape of the conversion. Nothing is done with
			// what it produces.
			staticFunctionInvoker318.Invoke(default, value);
			// A one-argument Invoke overload is also called on the same instance, so both
			// overloads of this closed generic type are referenced. The operand is not passed
			// here.
			staticFunctionInvoker318.Invoke(default);
		}

		/// <summary>
		/// Second stub of the triple. It covers the binary equality operator instead of the unary
		/// conversion, so it needs two operands and a three-argument invoker.
		/// </summary>
		[Preserve]

		// AotStubs - SplineMesh.ExampleGrowingRoot
		public static void SplineMesh_ExampleGrowingRoot_op_Equality()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			// UnityEngine.Object overloads == so that a destroyed object compares equal to null,
			// unlike plain reference comparison. With left and right both null, equalResult244 is
			// true.
			bool equalResult244 = left == right;
			// Three type arguments match the binary operator: two UnityEngine.Object operands
			// followed by a bool result. The invoker is built from null like the unary one.
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker298 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticFunctionInvoker298.Invoke(default, left, right);
			// As in the conversion stub, the single-argument overload is called after the
			// full-argument one. Neither call's outcome is kept, and the order does not feed one
			// into the other.
			staticFunctionInvoker298.Invoke(default);
		}

		[Preserve]

		// AotStubs - SplineMesh.ExampleGrowingRoot
		public static void SplineMesh_ExampleGrowingRoot_op_Inequality()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			// For UnityEngine.Object, != is the negation of the overloaded ==. With both operands
			// null, inequalResult259 is false, the opposite of the equality stub's true.
			bool inequalResult259 = left != right;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker313 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			// The argument list is identical to the equality stub's: default, then left, then
			// right. The same three-argument invoker type is therefore referenced from both stubs.
			staticFunctionInvoker313.Invoke(default, left, right);
			staticFunctionInvoker313.Invoke(default);
		}

		[Preserve]

		// AotStubs - SplineMesh.ExampleSower
		public static void SplineMesh_ExampleSower_op_Implicit()
		{
			// The header names SplineMesh.ExampleSower, but the operand is declared as
			// UnityEngine.Object, exactly as in the previous triple. This stub references the same
			// conversion operator, not a member declared on that type.
			UnityEngine.Object value = default(UnityEngine.Object);
			bool castResult369 = (bool)value;
			StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker405 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			staticFunctionInvoker405.Invoke(default, value);
			staticFunctionInvoker405.Invoke(default);
		}

		[Preserve]

		// AotStubs - SplineMesh.ExampleSower
		public static void SplineMesh_ExampleSower_op_Equality()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			// This trace matches the equality stub above: null == null gives true. Only the
			// local's name differs, and that name affects nothing because the local is never read.
			bool equalResult349 = left == right;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker385 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticFunctionInvoker385.Invoke(default, left, right);
			staticFunctionInvoker385.Invoke(default);
		}

		[Preserve]

		// AotStubs - SplineMesh.ExampleSower
		public static void SplineMesh_ExampleSower_op_Inequality()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			// Operand types, evaluated operator and invoker type are identical to the first
			// inequality stub. The later triples in this class repeat the first one statement for
			// statement, with only identifiers changed.
			bool inequalResult364 = left != right;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker400 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticFunctionInvoker400.Invoke(default, left, right);
			staticFunctionInvoker400.Invoke(default);
		}

		[Preserve]

		// AotStubs - SplineMesh.ExampleTentacle
		public static void SplineMesh_ExampleTentacle_op_Implicit()
		{
			UnityEngine.Object value = default(UnityEngine.Object);
			// For the ExampleTentacle header the cast again works on a null UnityEngine.Object and
			// yields false. The stub neither reads nor returns that result; its return type is
			// void.
			bool castResult474 = (bool)value;
			StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker510 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			staticFunctionInvoker510.Invoke(default, value);
			staticFunctionInvoker510.Invoke(default);
		}

		[Preserve]

		// AotStubs - SplineMesh.ExampleTentacle
		public static void SplineMesh_ExampleTentacle_op_Equality()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			// Equality on two default operands. Both sides are the same static type, so
			// UnityEngine.Object's own operator is chosen at compile time and no overload from
			// another type is involved.
			bool equalResult454 = left == right;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker490 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticFunctionInvoker490.Invoke(default, left, right);
			staticFunctionInvoker490.Invoke(default);
		}

		[Preserve]

		// AotStubs - SplineMesh.ExampleTentacle
		public static void SplineMesh_ExampleTentacle_op_Inequality()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			bool inequalResult469 = left != right;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker505 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticFunctionInvoker505.Invoke(default, left, right);
			staticFunctionInvoker505.Invoke(default);
		}

		[Preserve]

		// AotStubs - SplineMesh.ExampleTrack
		public static void SplineMesh_ExampleTrack_op_Implicit()
		{
			UnityEngine.Object value = default(UnityEngine.Object);
			bool castResult579 = (bool)value;
			// StaticFunctionInvoker<UnityEngine.Object, bool> is the same closed generic type
			// built in every conversion stub. Each stub creates its own instance, and none
			// survives past the method's end.
			StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker615 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			staticFunctionInvoker615.Invoke(default, value);
			staticFunctionInvoker615.Invoke(default);
		}

		[Preserve]

		// AotStubs - SplineMesh.ExampleTrack
		public static void SplineMesh_ExampleTrack_op_Equality()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			bool equalResult559 = left == right;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker595 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticFunctionInvoker595.Invoke(default, left, right);
			staticFunctionInvoker595.Invoke(default);
		}

		[Preserve]

		// AotStubs - SplineMesh.ExampleTrack
		public static void SplineMesh_ExampleTrack_op_Inequality()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			// Changing the declared type of left or right to a subclass would still select
			// UnityEngine.Object's operator unless that subclass declares its own, so the
			// referenced operator depends on the declared types.
			bool inequalResult574 = left != right;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker610 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticFunctionInvoker610.Invoke(default, left, right);
			staticFunctionInvoker610.Invoke(default);
		}

		[Preserve]

		// AotStubs - SplineMesh.RopeBuilder
		public static void SplineMesh_RopeBuilder_op_Implicit()
		{
			UnityEngine.Object value = default(UnityEngine.Object);
			// The RopeBuilder conversion stub follows the same steps: null operand, cast to bool
			// giving false, invoker construction, then two Invoke calls in the fixed order set by
			// the first stub.
			bool castResult684 = (bool)value;
			StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker720 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			staticFunctionInvoker720.Invoke(default, value);
			staticFunctionInvoker720.Invoke(default);
		}

		[Preserve]

		// AotStubs - SplineMesh.RopeBuilder
		public static void SplineMesh_RopeBuilder_op_Equality()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			bool equalResult664 = left == right;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker700 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticFunctionInvoker700.Invoke(default, left, right);
			staticFunctionInvoker700.Invoke(default);
		}

		[Preserve]

		// AotStubs - SplineMesh.RopeBuilder
		public static void SplineMesh_RopeBuilder_op_Inequality()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			bool inequalResult679 = left != right;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker715 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticFunctionInvoker715.Invoke(default, left, right);
			staticFunctionInvoker715.Invoke(default);
		}

		[Preserve]

		// AotStubs - SplineMesh.ExtrusionSegment
		public static void SplineMesh_ExtrusionSegment_op_Implicit()
		{
			UnityEngine.Object value = default(UnityEngine.Object);
			// For the ExtrusionSegment conversion stub the cast result is false for null. The same
			// expression would also give false for an object that had been destroyed, because the
			// bool conversion checks existence, not only the reference.
			bool castResult789 = (bool)value;
			StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker825 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			staticFunctionInvoker825.Invoke(default, value);
			staticFunctionInvoker825.Invoke(default);
		}

		[Preserve]

		// AotStubs - SplineMesh.ExtrusionSegment
		public static void SplineMesh_ExtrusionSegment_op_Equality()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			bool equalResult769 = left == right;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker805 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticFunctionInvoker805.Invoke(default, left, right);
			staticFunctionInvoker805.Invoke(default);
		}

		[Preserve]

		// AotStubs - SplineMesh.ExtrusionSegment
		public static void SplineMesh_ExtrusionSegment_op_Inequality()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			bool inequalResult784 = left != right;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker820 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticFunctionInvoker820.Invoke(default, left, right);
			staticFunctionInvoker820.Invoke(default);
		}

		[Preserve]

		// AotStubs - SplineMesh.MeshBender
		public static void SplineMesh_MeshBender_op_Implicit()
		{
			UnityEngine.Object value = default(UnityEngine.Object);
			// The MeshBender conversion stub again depends only on UnityEngine.Object. It is
			// compiled without any reference to a type of that name, because the operand's
			// declared type is the base class.
			bool castResult894 = (bool)value;
			StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker930 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			staticFunctionInvoker930.Invoke(default, value);
			staticFunctionInvoker930.Invoke(default);
		}

		[Preserve]

		// AotStubs - SplineMesh.MeshBender
		public static void SplineMesh_MeshBender_op_Equality()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			bool equalResult874 = left == right;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker910 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticFunctionInvoker910.Invoke(default, left, right);
			staticFunctionInvoker910.Invoke(default);
		}

		[Preserve]

		// AotStubs - SplineMesh.MeshBender
		public static void SplineMesh_MeshBender_op_Inequality()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			bool inequalResult889 = left != right;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker925 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticFunctionInvoker925.Invoke(default, left, right);
			staticFunctionInvoker925.Invoke(default);
		}

		[Preserve]

		// AotStubs - SplineMesh.SplineExtrusion
		public static void SplineMesh_SplineExtrusion_op_Implicit()
		{
			UnityEngine.Object value = default(UnityEngine.Object);
			// The SplineExtrusion conversion stub uses the same null operand and false result. The
			// cast is explicit here but uses the implicit operator, since C# permits an explicit
			// cast wherever an implicit conversion exists.
			bool castResult999 = (bool)value;
			StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker1035 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			staticFunctionInvoker1035.Invoke(default, value);
			staticFunctionInvoker1035.Invoke(default);
		}

		[Preserve]

		// AotStubs - SplineMesh.SplineExtrusion
		public static void SplineMesh_SplineExtrusion_op_Equality()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			bool equalResult979 = left == right;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker1015 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticFunctionInvoker1015.Invoke(default, left, right);
			staticFunctionInvoker1015.Invoke(default);
		}

		[Preserve]

		// AotStubs - SplineMesh.SplineExtrusion
		public static void SplineMesh_SplineExtrusion_op_Inequality()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			bool inequalResult994 = left != right;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker1030 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticFunctionInvoker1030.Invoke(default, left, right);
			staticFunctionInvoker1030.Invoke(default);
		}

		[Preserve]

		// AotStubs - SplineMesh.SplineMeshTiling
		public static void SplineMesh_SplineMeshTiling_op_Implicit()
		{
			UnityEngine.Object value = default(UnityEngine.Object);
			// The SplineMeshTiling conversion stub reads nothing outside its own locals, so
			// running it twice or in any order relative to the other stubs gives the same false
			// result each time.
			bool castResult1104 = (bool)value;
			StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker1140 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			staticFunctionInvoker1140.Invoke(default, value);
			staticFunctionInvoker1140.Invoke(default);
		}

		[Preserve]

		// AotStubs - SplineMesh.SplineMeshTiling
		public static void SplineMesh_SplineMeshTiling_op_Equality()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			bool equalResult1084 = left == right;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker1120 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticFunctionInvoker1120.Invoke(default, left, right);
			staticFunctionInvoker1120.Invoke(default);
		}

		[Preserve]

		// AotStubs - SplineMesh.SplineMeshTiling
		public static void SplineMesh_SplineMeshTiling_op_Inequality()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			bool inequalResult1099 = left != right;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker1135 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticFunctionInvoker1135.Invoke(default, left, right);
			staticFunctionInvoker1135.Invoke(default);
		}

		[Preserve]

		// AotStubs - DG.Tweening.DOTweenAnimation
		public static void DG_Tweening_DOTweenAnimation_op_Implicit()
		{
			UnityEngine.Object value = default(UnityEngine.Object);
			// Although the header names a DOTween type, this stub's operand is UnityEngine.Object
			// like all the others, so it references UnityEngine.Object's bool conversion and no
			// tweening API.
			bool castResult1209 = (bool)value;
			StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker1245 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			staticFunctionInvoker1245.Invoke(default, value);
			staticFunctionInvoker1245.Invoke(default);
		}

		[Preserve]

		// AotStubs - DG.Tweening.DOTweenAnimation
		public static void DG_Tweening_DOTweenAnimation_op_Equality()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			bool equalResult1189 = left == right;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker1225 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticFunctionInvoker1225.Invoke(default, left, right);
			staticFunctionInvoker1225.Invoke(default);
		}

		[Preserve]

		// AotStubs - DG.Tweening.DOTweenAnimation
		public static void DG_Tweening_DOTweenAnimation_op_Inequality()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			bool inequalResult1204 = left != right;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker1240 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticFunctionInvoker1240.Invoke(default, left, right);
			staticFunctionInvoker1240.Invoke(default);
		}

		[Preserve]

		// AotStubs - GAHyperBidIntegration
		public static void GAHyperBidIntegration_op_Implicit()
		{
			UnityEngine.Object value = default(UnityEngine.Object);
			// The GAHyperBidIntegration header differs, but the body still casts a null
			// UnityEngine.Object to bool, giving false, and touches no member other than the
			// base-class operator and the invoker.
			bool castResult1314 = (bool)value;
			StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker1350 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			staticFunctionInvoker1350.Invoke(default, value);
			staticFunctionInvoker1350.Invoke(default);
		}

		[Preserve]

		// AotStubs - GAHyperBidIntegration
		public static void GAHyperBidIntegration_op_Equality()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			bool equalResult1294 = left == right;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker1330 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticFunctionInvoker1330.Invoke(default, left, right);
			staticFunctionInvoker1330.Invoke(default);
		}

		[Preserve]

		// AotStubs - GAHyperBidIntegration
		public static void GAHyperBidIntegration_op_Inequality()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			bool inequalResult1309 = left != right;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker1345 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticFunctionInvoker1345.Invoke(default, left, right);
			staticFunctionInvoker1345.Invoke(default);
		}

		[Preserve]

		// AotStubs - GameDataSO
		public static void GameDataSO_op_Implicit()
		{
			UnityEngine.Object value = default(UnityEngine.Object);
			// The GameDataSO conversion stub keeps the same operand type. A null
			// UnityEngine.Object converts to false whatever kind of asset the header refers to.
			bool castResult1419 = (bool)value;
			StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker1455 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			staticFunctionInvoker1455.Invoke(default, value);
			staticFunctionInvoker1455.Invoke(default);
		}

		[Preserve]

		// AotStubs - GameDataSO
		public static void GameDataSO_op_Equality()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			bool equalResult1399 = left == right;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker1435 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticFunctionInvoker1435.Invoke(default, left, right);
			staticFunctionInvoker1435.Invoke(default);
		}

		[Preserve]

		// AotStubs - GameDataSO
		public static void GameDataSO_op_Inequality()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			bool inequalResult1414 = left != right;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker1450 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticFunctionInvoker1450.Invoke(default, left, right);
			staticFunctionInvoker1450.Invoke(default);
		}

		[Preserve]

		// AotStubs - CursorController
		public static void CursorController_op_Implicit()
		{
			UnityEngine.Object value = default(UnityEngine.Object);
			// The CursorController conversion stub repeats the unary pattern. The later Invoke
			// calls do not take castResult1524, so dropping the cast line would not change the
			// arguments the invoker receives.
			bool castResult1524 = (bool)value;
			StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker1560 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			staticFunctionInvoker1560.Invoke(default, value);
			staticFunctionInvoker1560.Invoke(default);
		}

		[Preserve]

		// AotStubs - CursorController
		public static void CursorController_op_Equality()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			bool equalResult1504 = left == right;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker1540 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticFunctionInvoker1540.Invoke(default, left, right);
			staticFunctionInvoker1540.Invoke(default);
		}

		[Preserve]

		// AotStubs - CursorController
		public static void CursorController_op_Inequality()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			bool inequalResult1519 = left != right;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker1555 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticFunctionInvoker1555.Invoke(default, left, right);
			staticFunctionInvoker1555.Invoke(default);
		}

		[Preserve]

		// AotStubs - AutoCleaner
		public static void AutoCleaner_op_Implicit()
		{
			UnityEngine.Object value = default(UnityEngine.Object);
			// The AutoCleaner conversion stub yields false for its null operand, in the same way
			// as every other conversion stub in this class.
			bool castResult1629 = (bool)value;
			StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker1665 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			staticFunctionInvoker1665.Invoke(default, value);
			staticFunctionInvoker1665.Invoke(default);
		}

		[Preserve]

		// AotStubs - AutoCleaner
		public static void AutoCleaner_op_Equality()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			bool equalResult1609 = left == right;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker1645 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticFunctionInvoker1645.Invoke(default, left, right);
			staticFunctionInvoker1645.Invoke(default);
		}

		[Preserve]

		// AotStubs - AutoCleaner
		public static void AutoCleaner_op_Inequality()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			bool inequalResult1624 = left != right;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker1660 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticFunctionInvoker1660.Invoke(default, left, right);
			staticFunctionInvoker1660.Invoke(default);
		}

		[Preserve]

		// AotStubs - ClearAllStage
		public static void ClearAllStage_op_Implicit()
		{
			UnityEngine.Object value = default(UnityEngine.Object);
			// The ClearAllStage conversion stub references the conversion operator and the
			// two-type invoker. Those are the same two references every conversion stub here
			// makes.
			bool castResult1734 = (bool)value;
			StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker1770 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			staticFunctionInvoker1770.Invoke(default, value);
			staticFunctionInvoker1770.Invoke(default);
		}

		[Preserve]

		// AotStubs - ClearAllStage
		public static void ClearAllStage_op_Equality()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			bool equalResult1714 = left == right;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker1750 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticFunctionInvoker1750.Invoke(default, left, right);
			staticFunctionInvoker1750.Invoke(default);
		}

		[Preserve]

		// AotStubs - ClearAllStage
		public static void ClearAllStage_op_Inequality()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			bool inequalResult1729 = left != right;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker1765 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticFunctionInvoker1765.Invoke(default, left, right);
			staticFunctionInvoker1765.Invoke(default);
		}

		[Preserve]

		// AotStubs - BugReport
		public static void BugReport_op_Implicit()
		{
			UnityEngine.Object value = default(UnityEngine.Object);
			// The BugReport conversion stub casts a null UnityEngine.Object to bool and gets
			// false. That value is stored in a local that nothing reads.
			bool castResult1839 = (bool)value;
			StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker1875 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			staticFunctionInvoker1875.Invoke(default, value);
			staticFunctionInvoker1875.Invoke(default);
		}

		[Preserve]

		// AotStubs - BugReport
		public static void BugReport_op_Equality()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			bool equalResult1819 = left == right;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker1855 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticFunctionInvoker1855.Invoke(default, left, right);
			staticFunctionInvoker1855.Invoke(default);
		}

		[Preserve]

		// AotStubs - BugReport
		public static void BugReport_op_Inequality()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			bool inequalResult1834 = left != right;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker1870 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticFunctionInvoker1870.Invoke(default, left, right);
			staticFunctionInvoker1870.Invoke(default);
		}

		[Preserve]

		// AotStubs - ShaderWarning
		public static void ShaderWarning_op_Implicit()
		{
			UnityEngine.Object value = default(UnityEngine.Object);
			// The ShaderWarning conversion stub follows the same unary pattern with a null
			// operand. Its invoker is constructed from null, like every other invoker in the
			// class.
			bool castResult1944 = (bool)value;
			StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker1980 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			staticFunctionInvoker1980.Invoke(default, value);
			staticFunctionInvoker1980.Invoke(default);
		}

		[Preserve]

		// AotStubs - ShaderWarning
		public static void ShaderWarning_op_Equality()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			bool equalResult1924 = left == right;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker1960 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticFunctionInvoker1960.Invoke(default, left, right);
			staticFunctionInvoker1960.Invoke(default);
		}

		[Preserve]

		// AotStubs - ShaderWarning
		public static void ShaderWarning_op_Inequality()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			bool inequalResult1939 = left != right;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker1975 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticFunctionInvoker1975.Invoke(default, left, right);
			staticFunctionInvoker1975.Invoke(default);
		}

		[Preserve]

		// AotStubs - DebugActive
		public static void DebugActive_op_Implicit()
		{
			UnityEngine.Object value = default(UnityEngine.Object);
			// The DebugActive conversion stub references the same operator and invoker type as the
			// first stub. Only the identifiers castResult2049 and staticFunctionInvoker2085
			// differ.
			bool castResult2049 = (bool)value;
			StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker2085 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			staticFunctionInvoker2085.Invoke(default, value);
			staticFunctionInvoker2085.Invoke(default);
		}

		[Preserve]

		// AotStubs - DebugActive
		public static void DebugActive_op_Equality()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			bool equalResult2029 = left == right;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker2065 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticFunctionInvoker2065.Invoke(default, left, right);
			staticFunctionInvoker2065.Invoke(default);
		}

		[Preserve]

		// AotStubs - DebugActive
		public static void DebugActive_op_Inequality()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			bool inequalResult2044 = left != right;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker2080 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticFunctionInvoker2080.Invoke(default, left, right);
			staticFunctionInvoker2080.Invoke(default);
		}

		[Preserve]

		// AotStubs - DebugActiveButton
		public static void DebugActiveButton_op_Implicit()
		{
			UnityEngine.Object value = default(UnityEngine.Object);
			// The DebugActiveButton conversion stub again gives false for null. The three
			// DebugActiveButton stubs together cover the conversion, ==, and != on
			// UnityEngine.Object.
			bool castResult2144 = (bool)value;
			StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker2180 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			staticFunctionInvoker2180.Invoke(default, value);
			staticFunctionInvoker2180.Invoke(default);
		}

		[Preserve]

		// AotStubs - DebugActiveButton
		public static void DebugActiveButton_op_Equality()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			bool equalResult2124 = left == right;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker2160 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticFunctionInvoker2160.Invoke(default, left, right);
			staticFunctionInvoker2160.Invoke(default);
		}

		[Preserve]

		// AotStubs - DebugActiveButton
		public static void DebugActiveButton_op_Inequality()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			bool inequalResult2139 = left != right;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker2175 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticFunctionInvoker2175.Invoke(default, left, right);
			staticFunctionInvoker2175.Invoke(default);
		}

		[Preserve]

		// AotStubs - DebugUIController
		public static void DebugUIController_op_Implicit()
		{
			UnityEngine.Object value = default(UnityEngine.Object);
			// The DebugUIController conversion stub is the first of only two stubs for that
			// header. No inequality stub follows it in this class.
			bool castResult2254 = (bool)value;
			StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker2290 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			staticFunctionInvoker2290.Invoke(default, value);
			staticFunctionInvoker2290.Invoke(default);
		}

		[Preserve]

		// AotStubs - DebugUIController
		public static void DebugUIController_op_Equality()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			// The last equality in the class evaluates null == null to true, the same as every
			// earlier equality stub. The two overloaded UnityEngine.Object comparison operators
			// are thus each referenced many times over.
			bool equalResult2234 = left == right;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker2270 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticFunctionInvoker2270.Invoke(default, left, right);
			// This single-argument Invoke call ends the last stub. The class closes after the
			// DebugUIController equality stub, so that header has no inequality counterpart here.
			staticFunctionInvoker2270.Invoke(default);
		}
	}
}
