/*
 * Keeps UnityEngine.Object's equality, inequality and bool-conversion operators, together with
 * matching StaticFunctionInvoker instantiations, referenced from methods marked [Preserve]. Each
 * method declares null locals of type UnityEngine.Object and applies one operator to them. It then
 * builds a StaticFunctionInvoker closed over that operator's parameter and result types and calls
 * two Invoke overloads on it through InvokerBase. Every result is discarded, so each method
 * contributes only the operators, closed generic types and Invoke overloads it references. The
 * methods share no state, need no call order, and use one of two shapes: two operands for == and
 * !=, or one operand for the bool conversion.
 */
using System;
using UnityEngine;
using UnityEngine.Scripting;
using Unity.VisualScripting;
namespace Unity.VisualScripting.Generated.Aot {
	public partial class AotStubs {
		/// <summary>
		/// [Preserve] from UnityEngine.Scripting keeps this method through managed code stripping,
		/// and so keeps the operator, the generic instantiation and the Invoke overloads its body
		/// references.
		/// </summary>
		[Preserve]
		public static void PartContinuousRotation_op_Equality() {
			// The locals are typed UnityEngine.Object rather than object, so == below binds to
			// UnityEngine.Object's overloaded operator instead of plain reference comparison.
			UnityEngine.Object arg0 = null;
			UnityEngine.Object arg1 = null;
			// Worked value: UnityEngine.Object's == treats two nulls as equal, so test is true. It
			// is never read; the expression exists to reference the equality operator.
			var test = arg0 == arg1;
			// The type arguments follow the operator's signature in order: the two parameter
			// types, then the System.Boolean result. The calls below pass a null target first
			// because a static function has no instance, then the operands cast to object.
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0, (object)arg1);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		/// <summary>
		/// Inequality counterpart of the stub above; the body differs only in the operator used.
		/// </summary>
		[Preserve]
		public static void PartContinuousRotation_op_Inequality() {
			UnityEngine.Object arg0 = null;
			UnityEngine.Object arg1 = null;
			// Worked value: != is the negation of UnityEngine.Object's ==, so with both operands
			// null, test is false.
			var test = arg0 != arg1;
			// == and != share the (Object, Object) to bool signature, so the same closed invoker
			// type appears in both stubs.
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0, (object)arg1);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		/// <summary>
		/// One-operand shape: instead of comparing two objects, this stub covers
		/// UnityEngine.Object's conversion to bool.
		/// </summary>
		[Preserve]
		public static void PartRotation_op_Implicit() {
			UnityEngine.Object arg0 = null;
			// The (System.Boolean) cast invokes UnityEngine.Object's implicit bool operator, which
			// returns false for null or destroyed objects; with arg0 null, test is false.
			var test = (System.Boolean)arg0;
			// There are two type arguments here: the single UnityEngine.Object parameter, then the
			// System.Boolean result. This closed type therefore differs from the three-argument
			// one used by the comparison stubs.
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		[Preserve]
		public static void PartRotation_op_Equality() {
			UnityEngine.Object arg0 = null;
			UnityEngine.Object arg1 = null;
			// The static type of both operands decides the overload. If either were declared as
			// object, C# would compile a reference comparison, and UnityEngine.Object's == would
			// go unreferenced.
			var test = arg0 == arg1;
			// Invoke is called through InvokerBase with every argument cast to object, so both
			// calls bind to InvokerBase's object-typed overloads.
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0, (object)arg1);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		/// <summary>
		/// Each stub builds its own invoker and touches no fields, so the stubs share no state and
		/// can run in any order.
		/// </summary>
		[Preserve]
		public static void PartRotation_op_Inequality() {
			UnityEngine.Object arg0 = null;
			UnityEngine.Object arg1 = null;
			var test = arg0 != arg1;
			// The first Invoke supplies the target plus both operands, while the second supplies
			// only the null target, so one invoker references two different Invoke overloads.
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0, (object)arg1);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		/// <summary>
		/// This conversion stub has the same body as the other one-operand stubs because arg0 is
		/// typed UnityEngine.Object, not a type of the method's name.
		/// </summary>
		[Preserve]
		public static void PartTranslate_op_Implicit() {
			// A null arg0 is enough: the value is never inspected, and only its static type, which
			// selects UnityEngine.Object's conversion operator, matters.
			UnityEngine.Object arg0 = null;
			var test = (System.Boolean)arg0;
			// The second Invoke passes only the null target and no value for the
			// UnityEngine.Object parameter; it references the shorter overload rather than
			// exercising the conversion.
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		[Preserve]
		public static void PartTranslate_op_Equality() {
			UnityEngine.Object arg0 = null;
			UnityEngine.Object arg1 = null;
			// test has the inferred type bool; as in every stub, it is assigned and never used.
			var test = arg0 == arg1;
			// A stub for a different signature would change the locals and these type arguments
			// together, keeping the parameters first and the result last, so the closed type keeps
			// matching the operator.
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0, (object)arg1);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		/// <summary>
		/// == and != are separate operators on UnityEngine.Object, so each gets its own stub even
		/// though their signatures match.
		/// </summary>
		[Preserve]
		public static void PartTranslate_op_Inequality() {
			UnityEngine.Object arg0 = null;
			UnityEngine.Object arg1 = null;
			var test = arg0 != arg1;
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0, (object)arg1);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		/// <summary>
		/// KeyCapClickSound gets the full trio of bool conversion, equality and inequality, in that
		/// order, as does every name from PartRotation onward.
		/// </summary>
		[Preserve]
		public static void KeyCapClickSound_op_Implicit() {
			UnityEngine.Object arg0 = null;
			// With arg0 null the conversion yields false, the same value a destroyed object gives.
			var test = (System.Boolean)arg0;
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		[Preserve]
		public static void KeyCapClickSound_op_Equality() {
			UnityEngine.Object arg0 = null;
			UnityEngine.Object arg1 = null;
			// Two null operands give true. One null and one live object would give false, since ==
			// matches null only with null or a destroyed object.
			var test = arg0 == arg1;
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0, (object)arg1);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		[Preserve]
		public static void KeyCapClickSound_op_Inequality() {
			UnityEngine.Object arg0 = null;
			UnityEngine.Object arg1 = null;
			var test = arg0 != arg1;
			// The generic arguments are the same as in the equality stub just above; only the
			// operator on the previous line differs.
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0, (object)arg1);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		[Preserve]
		public static void PartKeyCap_op_Implicit() {
			UnityEngine.Object arg0 = null;
			// The cast returns false for a null arg0; it returns true only for a live object.
			var test = (System.Boolean)arg0;
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		[Preserve]
		public static void PartKeyCap_op_Equality() {
			UnityEngine.Object arg0 = null;
			UnityEngine.Object arg1 = null;
			var test = arg0 == arg1;
			// The constructor is given null; the stub relies on the closed generic type and the
			// Invoke calls that follow, not on anything the instance holds.
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0, (object)arg1);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		[Preserve]
		public static void PartKeyCap_op_Inequality() {
			UnityEngine.Object arg0 = null;
			UnityEngine.Object arg1 = null;
			// Worked value: false, as both operands are null.
			var test = arg0 != arg1;
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0, (object)arg1);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		[Preserve]
		public static void PartTypewriterHandle_op_Implicit() {
			UnityEngine.Object arg0 = null;
			// The conversion targets System.Boolean, the same type the invoker below lists as its
			// result.
			var test = (System.Boolean)arg0;
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		[Preserve]
		public static void PartTypewriterHandle_op_Equality() {
			UnityEngine.Object arg0 = null;
			UnityEngine.Object arg1 = null;
			var test = arg0 == arg1;
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0, (object)arg1);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		/// <summary>
		/// Across the file only the operator line changes between ==, != and conversion stubs; the
		/// attribute, locals and invoker creation follow one pattern.
		/// </summary>
		[Preserve]
		public static void PartTypewriterHandle_op_Inequality() {
			UnityEngine.Object arg0 = null;
			UnityEngine.Object arg1 = null;
			var test = arg0 != arg1;
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0, (object)arg1);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		[Preserve]
		public static void TypewriterCarriage_op_Implicit() {
			UnityEngine.Object arg0 = null;
			var test = (System.Boolean)arg0;
			// StaticFunctionInvoker<UnityEngine.Object, System.Boolean> is the one closed type
			// shared by every conversion stub.
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		[Preserve]
		public static void TypewriterCarriage_op_Equality() {
			UnityEngine.Object arg0 = null;
			UnityEngine.Object arg1 = null;
			var test = arg0 == arg1;
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0, (object)arg1);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		[Preserve]
		public static void TypewriterCarriage_op_Inequality() {
			UnityEngine.Object arg0 = null;
			UnityEngine.Object arg1 = null;
			// Swapping arg0 and arg1 would not change the outcome with both null; their order only
			// has to match the invoker's parameter order.
			var test = arg0 != arg1;
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0, (object)arg1);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		/// <summary>
		/// The Antique names use the same UnityEngine.Object-typed bodies as the others; only the
		/// method name tells these stubs apart.
		/// </summary>
		[Preserve]
		public static void AntiqueEQDetector_op_Implicit() {
			UnityEngine.Object arg0 = null;
			var test = (System.Boolean)arg0;
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		[Preserve]
		public static void AntiqueEQDetector_op_Equality() {
			UnityEngine.Object arg0 = null;
			UnityEngine.Object arg1 = null;
			var test = arg0 == arg1;
			// Three type arguments mean two parameters and a result. Any other count or order
			// would instantiate a different closed type from the one the comparison operators
			// need.
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0, (object)arg1);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		[Preserve]
		public static void AntiqueEQDetector_op_Inequality() {
			UnityEngine.Object arg0 = null;
			UnityEngine.Object arg1 = null;
			var test = arg0 != arg1;
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0, (object)arg1);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		[Preserve]
		public static void AntiqueMaterialDetector_op_Implicit() {
			UnityEngine.Object arg0 = null;
			// A null arg0 keeps the stub free of any scene object; the conversion returns false
			// without needing one.
			var test = (System.Boolean)arg0;
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		[Preserve]
		public static void AntiqueMaterialDetector_op_Equality() {
			UnityEngine.Object arg0 = null;
			UnityEngine.Object arg1 = null;
			var test = arg0 == arg1;
			// The casts to object here box nothing: UnityEngine.Object is a reference type, so the
			// cast only changes the static type used for overload selection.
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0, (object)arg1);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		/// <summary>
		/// Inequality stub for AntiqueMaterialDetector; with two nulls it yields false.
		/// </summary>
		[Preserve]
		public static void AntiqueMaterialDetector_op_Inequality() {
			UnityEngine.Object arg0 = null;
			UnityEngine.Object arg1 = null;
			var test = arg0 != arg1;
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0, (object)arg1);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		[Preserve]
		public static void AntiqueMeshDetector_op_Implicit() {
			UnityEngine.Object arg0 = null;
			var test = (System.Boolean)arg0;
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		[Preserve]
		public static void AntiqueMeshDetector_op_Equality() {
			UnityEngine.Object arg0 = null;
			UnityEngine.Object arg1 = null;
			var test = arg0 == arg1;
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0, (object)arg1);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		[Preserve]
		public static void AntiqueMeshDetector_op_Inequality() {
			UnityEngine.Object arg0 = null;
			UnityEngine.Object arg1 = null;
			var test = arg0 != arg1;
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0, (object)arg1);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		[Preserve]
		public static void AntiquePartDetector_op_Implicit() {
			UnityEngine.Object arg0 = null;
			// The same null-to-false conversion as before; no field or static is written.
			var test = (System.Boolean)arg0;
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		[Preserve]
		public static void AntiquePartDetector_op_Equality() {
			UnityEngine.Object arg0 = null;
			UnityEngine.Object arg1 = null;
			var test = arg0 == arg1;
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0, (object)arg1);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		[Preserve]
		public static void AntiquePartDetector_op_Inequality() {
			UnityEngine.Object arg0 = null;
			UnityEngine.Object arg1 = null;
			var test = arg0 != arg1;
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0, (object)arg1);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		[Preserve]
		public static void DelayTrigger_op_Implicit() {
			UnityEngine.Object arg0 = null;
			var test = (System.Boolean)arg0;
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		[Preserve]
		public static void DelayTrigger_op_Equality() {
			UnityEngine.Object arg0 = null;
			UnityEngine.Object arg1 = null;
			// UnityEngine.Object's == does more than compare references: it also treats a
			// destroyed object as equal to null. That is why its overload, not object equality, is
			// the one referenced.
			var test = arg0 == arg1;
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0, (object)arg1);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		[Preserve]
		public static void DelayTrigger_op_Inequality() {
			UnityEngine.Object arg0 = null;
			UnityEngine.Object arg1 = null;
			var test = arg0 != arg1;
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0, (object)arg1);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		[Preserve]
		public static void EventOnboardingPlayer_op_Implicit() {
			UnityEngine.Object arg0 = null;
			// Worked value: arg0 is null, so the conversion gives false.
			var test = (System.Boolean)arg0;
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		[Preserve]
		public static void EventOnboardingPlayer_op_Equality() {
			UnityEngine.Object arg0 = null;
			UnityEngine.Object arg1 = null;
			var test = arg0 == arg1;
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0, (object)arg1);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		[Preserve]
		public static void EventOnboardingPlayer_op_Inequality() {
			UnityEngine.Object arg0 = null;
			UnityEngine.Object arg1 = null;
			var test = arg0 != arg1;
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0, (object)arg1);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		/// <summary>
		/// In the GuidePlayer conversion stub only one local is needed, because the operator takes
		/// one operand.
		/// </summary>
		[Preserve]
		public static void GuidePlayer_op_Implicit() {
			UnityEngine.Object arg0 = null;
			var test = (System.Boolean)arg0;
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		[Preserve]
		public static void GuidePlayer_op_Equality() {
			UnityEngine.Object arg0 = null;
			UnityEngine.Object arg1 = null;
			var test = arg0 == arg1;
			// The second Invoke, with only the null target, passes fewer values than the (Object,
			// Object) to bool signature declares.
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0, (object)arg1);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		[Preserve]
		public static void GuidePlayer_op_Inequality() {
			UnityEngine.Object arg0 = null;
			UnityEngine.Object arg1 = null;
			var test = arg0 != arg1;
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0, (object)arg1);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		[Preserve]
		public static void MoveObject_op_Implicit() {
			UnityEngine.Object arg0 = null;
			var test = (System.Boolean)arg0;
			// Each stub creates a fresh invoker instance and caches none, so nothing outlives the
			// call.
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		[Preserve]
		public static void MoveObject_op_Equality() {
			UnityEngine.Object arg0 = null;
			UnityEngine.Object arg1 = null;
			var test = arg0 == arg1;
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0, (object)arg1);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		[Preserve]
		public static void MoveObject_op_Inequality() {
			UnityEngine.Object arg0 = null;
			UnityEngine.Object arg1 = null;
			// With both operands null, != gives false.
			var test = arg0 != arg1;
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0, (object)arg1);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		[Preserve]
		public static void OnboardingPlayer_op_Implicit() {
			UnityEngine.Object arg0 = null;
			var test = (System.Boolean)arg0;
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		[Preserve]
		public static void OnboardingPlayer_op_Equality() {
			UnityEngine.Object arg0 = null;
			UnityEngine.Object arg1 = null;
			// test is true for the two null operands.
			var test = arg0 == arg1;
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0, (object)arg1);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		[Preserve]
		public static void OnboardingPlayer_op_Inequality() {
			UnityEngine.Object arg0 = null;
			UnityEngine.Object arg1 = null;
			var test = arg0 != arg1;
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0, (object)arg1);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		[Preserve]
		public static void ResetObject_op_Implicit() {
			UnityEngine.Object arg0 = null;
			var test = (System.Boolean)arg0;
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		[Preserve]
		public static void ResetObject_op_Equality() {
			UnityEngine.Object arg0 = null;
			UnityEngine.Object arg1 = null;
			var test = arg0 == arg1;
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0, (object)arg1);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		/// <summary>
		/// Inequality for ResetObject gives false for two nulls and true once exactly one side is a
		/// live object.
		/// </summary>
		[Preserve]
		public static void ResetObject_op_Inequality() {
			UnityEngine.Object arg0 = null;
			UnityEngine.Object arg1 = null;
			var test = arg0 != arg1;
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0, (object)arg1);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		[Preserve]
		public static void RotateObject_op_Implicit() {
			UnityEngine.Object arg0 = null;
			// Conversion of the null arg0 gives false.
			var test = (System.Boolean)arg0;
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		[Preserve]
		public static void RotateObject_op_Equality() {
			UnityEngine.Object arg0 = null;
			UnityEngine.Object arg1 = null;
			var test = arg0 == arg1;
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0, (object)arg1);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		[Preserve]
		public static void RotateObject_op_Inequality() {
			UnityEngine.Object arg0 = null;
			UnityEngine.Object arg1 = null;
			var test = arg0 != arg1;
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0, (object)arg1);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		/// <summary>
		/// The RotateTool conversion stub has a body unchanged from the other conversion stubs.
		/// </summary>
		[Preserve]
		public static void RotateTool_op_Implicit() {
			UnityEngine.Object arg0 = null;
			var test = (System.Boolean)arg0;
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		[Preserve]
		public static void RotateTool_op_Equality() {
			UnityEngine.Object arg0 = null;
			UnityEngine.Object arg1 = null;
			var test = arg0 == arg1;
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0, (object)arg1);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		[Preserve]
		public static void RotateTool_op_Inequality() {
			UnityEngine.Object arg0 = null;
			UnityEngine.Object arg1 = null;
			var test = arg0 != arg1;
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0, (object)arg1);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		/// <summary>
		/// ZoomObject has the same three bodies as every name before it, except
		/// PartContinuousRotation, which has no conversion stub.
		/// </summary>
		[Preserve]
		public static void ZoomObject_op_Implicit() {
			UnityEngine.Object arg0 = null;
			// Worked value: a null arg0 converts to false.
			var test = (System.Boolean)arg0;
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		[Preserve]
		public static void ZoomObject_op_Equality() {
			UnityEngine.Object arg0 = null;
			UnityEngine.Object arg1 = null;
			// Worked value: true for two nulls.
			var test = arg0 == arg1;
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0, (object)arg1);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
		[Preserve]
		public static void ZoomObject_op_Inequality() {
			UnityEngine.Object arg0 = null;
			UnityEngine.Object arg1 = null;
			// Worked value: false for two nulls, and this is the last operator referenced in the
			// file.
			var test = arg0 != arg1;
			// This last invoker has the same closed type and the same two Invoke overloads as
			// every comparison stub.
			var staticInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			((InvokerBase)staticInvoker0).Invoke((object)null, (object)arg0, (object)arg1);
			((InvokerBase)staticInvoker0).Invoke((object)null);
		}
	}
}
