/*
 * Holds static methods that each use UnityEngine.Object's bool conversion, == or != operator, then
 * build a StaticFunctionInvoker over the matching signature. Each method is marked with Unity's
 * Preserve attribute, so code stripping keeps it in the built player along with the operator and
 * generic instantiation it references. Every method has one of three shapes: the implicit shape
 * converts one null Object to bool, and the equality and inequality shapes compare two null
 * Objects. Each then constructs an invoker with a null argument and calls Invoke twice, first with
 * typed arguments and then with only the target. No method returns or stores a result, no state is
 * shared, and no call order among them matters.
 */
namespace Unity.VisualScripting.Generated.Aot
{
    public partial class AotStubs
    {
		// ClearCamera
		[UnityEngine.Scripting.Preserve]
        public static void ClearCamera_op_Implicit()
        {
			// default(UnityEngine.Object) is a null reference, so the bool conversion on the next
			// line evaluates to false. The discard drops that value, leaving only the use of the
			// operator.
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			_ = (bool)AotStubs0;
            // The type arguments Object and Boolean match the conversion's shape: one Object
            // parameter and a bool result. The constructor receives null in place of a method
            // description.
            var AotStubs1 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			// Null is passed as the target because the invoker wraps a static function. This typed
			// call and the target-only call on the next line resolve to two different Invoke
			// overloads, so both stay referenced.
			AotStubs1.Invoke(null, AotStubs0);
			AotStubs1.Invoke(null);
		}

        // ClearCamera
        [UnityEngine.Scripting.Preserve]
        public static void ClearCamera_op_Equality()
        {
			// Two null locals give the binary operator its two Object operands. With both null,
			// UnityEngine.Object's overloaded == evaluates to true.
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			UnityEngine.Object AotStubs1 = default(UnityEngine.Object);
			_ = AotStubs0 == AotStubs1;
            // Three type arguments match the operator's two Object parameters and its bool result,
            // the same signature the comparison above uses.
            var AotStubs2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			// Arguments follow the operator's parameter order after the null static target: first
			// the left operand, then the right one.
			AotStubs2.Invoke(null, AotStubs0, AotStubs1);
			AotStubs2.Invoke(null);
        }

        // ClearCamera
        [UnityEngine.Scripting.Preserve]
        public static void ClearCamera_op_Inequality()
        {
			// These are the same two null operands as in the equality stub, but != on them
			// evaluates to false, the negation of the == result.
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			UnityEngine.Object AotStubs1 = default(UnityEngine.Object);
			_ = AotStubs0 != AotStubs1;
            // The invoker's signature is the same as for equality, since != also takes two Object
            // operands and returns bool. Only the operator line differs.
            var AotStubs2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			AotStubs2.Invoke(null, AotStubs0, AotStubs1);
			AotStubs2.Invoke(null);
		}

		// CleanVFX
		[UnityEngine.Scripting.Preserve]
		public static void CleanVFX_op_Implicit()
		{
			// The label names CleanVFX, but like every stub here the body touches only
			// UnityEngine.Object. Changing the label alone therefore changes nothing the body
			// references.
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			_ = (bool)AotStubs0;
			// The constructor argument is null again. The invoker is built and used only within
			// this method and is never stored.
			var AotStubs1 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			AotStubs1.Invoke(null, AotStubs0);
			AotStubs1.Invoke(null);
		}

		// CleanVFX
		[UnityEngine.Scripting.Preserve]
		public static void CleanVFX_op_Equality()
		{
			// This compares two null Objects for equality. The overloaded operator treats null and
			// destroyed objects alike, so the comparison is true.
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			UnityEngine.Object AotStubs1 = default(UnityEngine.Object);
			_ = AotStubs0 == AotStubs1;
			var AotStubs2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			AotStubs2.Invoke(null, AotStubs0, AotStubs1);
			AotStubs2.Invoke(null);
		}

		// CleanVFX
		[UnityEngine.Scripting.Preserve]
		public static void CleanVFX_op_Inequality()
		{
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			UnityEngine.Object AotStubs1 = default(UnityEngine.Object);
			// Inequality on the same null pair evaluates to false.
			_ = AotStubs0 != AotStubs1;
			var AotStubs2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			AotStubs2.Invoke(null, AotStubs0, AotStubs1);
			AotStubs2.Invoke(null);
		}

		// PerfectionCheck
		[UnityEngine.Scripting.Preserve]
        public static void PerfectionCheck_op_Implicit()
        {
			// This is PerfectionCheck's conversion stub. The cast calls UnityEngine.Object's
			// implicit bool operator, which reports whether the object exists, false here for the
			// null default.
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			_ = (bool)AotStubs0;
            var AotStubs1 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			// The one-argument Invoke carries the Object to convert. The next call supplies
			// nothing beyond the null target.
			AotStubs1.Invoke(null, AotStubs0);
			AotStubs1.Invoke(null);
		}

        // PerfectionCheck
        [UnityEngine.Scripting.Preserve]
        public static void PerfectionCheck_op_Equality()
        {
			// This is the equality stub for PerfectionCheck. Neither local is assigned after
			// default, so both stay null through the comparison and the Invoke calls.
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			UnityEngine.Object AotStubs1 = default(UnityEngine.Object);
			_ = AotStubs0 == AotStubs1;
            var AotStubs2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			AotStubs2.Invoke(null, AotStubs0, AotStubs1);
			AotStubs2.Invoke(null);
        }

        // PerfectionCheck
        [UnityEngine.Scripting.Preserve]
        public static void PerfectionCheck_op_Inequality()
        {
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			UnityEngine.Object AotStubs1 = default(UnityEngine.Object);
			// This is false for two nulls. The stub's structure matches the other inequality stubs
			// line for line.
			_ = AotStubs0 != AotStubs1;
            var AotStubs2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			AotStubs2.Invoke(null, AotStubs0, AotStubs1);
			AotStubs2.Invoke(null);
		}

		// PerfectionViewer
		[UnityEngine.Scripting.Preserve]
        public static void PerfectionViewer_op_Implicit()
        {
			// This is the conversion stub for PerfectionViewer. The bool result of the cast is
			// never read.
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			_ = (bool)AotStubs0;
            // A StaticFunctionInvoker with two type arguments, one parameter type and one return
            // type, mirrors the conversion rather than either comparison.
            var AotStubs1 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			AotStubs1.Invoke(null, AotStubs0);
			AotStubs1.Invoke(null);
		}

        // PerfectionViewer
        [UnityEngine.Scripting.Preserve]
        public static void PerfectionViewer_op_Equality()
        {
			// This equality stub compares two default Objects with ==, giving true, then passes
			// them in order to the three-type invoker.
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			UnityEngine.Object AotStubs1 = default(UnityEngine.Object);
			_ = AotStubs0 == AotStubs1;
            var AotStubs2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			AotStubs2.Invoke(null, AotStubs0, AotStubs1);
			AotStubs2.Invoke(null);
        }

        // PerfectionViewer
        [UnityEngine.Scripting.Preserve]
        public static void PerfectionViewer_op_Inequality()
        {
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			UnityEngine.Object AotStubs1 = default(UnityEngine.Object);
			// Inequality on two null Objects gives false, and the result goes to the discard.
			_ = AotStubs0 != AotStubs1;
            var AotStubs2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			AotStubs2.Invoke(null, AotStubs0, AotStubs1);
			AotStubs2.Invoke(null);
        }

        // PostProcessingController
        [UnityEngine.Scripting.Preserve]
        public static void PostProcessingController_op_Implicit()
        {
			// This is the PostProcessingController conversion stub. Because Preserve marks the
			// method, stripping keeps it even though no method in this class calls it.
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			_ = (bool)AotStubs0;
            // The two type arguments name the conversion's one parameter and its result. The null
            // passed to the constructor is the invoker's only input here.
            var AotStubs1 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			AotStubs1.Invoke(null, AotStubs0);
			AotStubs1.Invoke(null);
		}

        // PostProcessingController
        [UnityEngine.Scripting.Preserve]
        public static void PostProcessingController_op_Equality()
        {
			// Equality for two null Objects is true. The pair is then handed to Invoke after the
			// null static target.
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			UnityEngine.Object AotStubs1 = default(UnityEngine.Object);
			_ = AotStubs0 == AotStubs1;
            var AotStubs2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			AotStubs2.Invoke(null, AotStubs0, AotStubs1);
			AotStubs2.Invoke(null);
        }

        // PostProcessingController
        [UnityEngine.Scripting.Preserve]
        public static void PostProcessingController_op_Inequality()
        {
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			UnityEngine.Object AotStubs1 = default(UnityEngine.Object);
			// The != result, false for this null pair, is dropped like every other operator result
			// in this class.
			_ = AotStubs0 != AotStubs1;
            var AotStubs2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			AotStubs2.Invoke(null, AotStubs0, AotStubs1);
			AotStubs2.Invoke(null);
		}

		// AirBlowGun
		[UnityEngine.Scripting.Preserve]
		public static void AirBlowGun_op_Implicit()
		{
			// The AirBlowGun conversion stub follows the same three steps as the others: cast to
			// bool, build the invoker, then call Invoke with and without the argument.
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			_ = (bool)AotStubs0;
			var AotStubs1 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			AotStubs1.Invoke(null, AotStubs0);
			AotStubs1.Invoke(null);
		}

		// AirBlowGun
		[UnityEngine.Scripting.Preserve]
		public static void AirBlowGun_op_Equality()
		{
			// Both operands default to null, so the equality check evaluates to true. No operand
			// is ever a live object in these stubs.
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			UnityEngine.Object AotStubs1 = default(UnityEngine.Object);
			_ = AotStubs0 == AotStubs1;
			// Each equality stub builds a fresh invoker rather than sharing one, so no state
			// passes between stubs.
			var AotStubs2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			AotStubs2.Invoke(null, AotStubs0, AotStubs1);
			AotStubs2.Invoke(null);
		}

		// AirBlowGun
		[UnityEngine.Scripting.Preserve]
		public static void AirBlowGun_op_Inequality()
		{
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			UnityEngine.Object AotStubs1 = default(UnityEngine.Object);
			// Inequality on two nulls yields false.
			_ = AotStubs0 != AotStubs1;
			var AotStubs2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			AotStubs2.Invoke(null, AotStubs0, AotStubs1);
			AotStubs2.Invoke(null);
		}

		// AirBlowSpeed
		[UnityEngine.Scripting.Preserve]
		public static void AirBlowSpeed_op_Implicit()
		{
			// This is the AirBlowSpeed conversion stub. The cast of null gives false, and the
			// typed Invoke takes the target first and the Object second.
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			_ = (bool)AotStubs0;
			var AotStubs1 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			AotStubs1.Invoke(null, AotStubs0);
			AotStubs1.Invoke(null);
		}

		// AirBlowSpeed
		[UnityEngine.Scripting.Preserve]
		public static void AirBlowSpeed_op_Equality()
		{
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			UnityEngine.Object AotStubs1 = default(UnityEngine.Object);
			// This is true for two nulls under the overloaded ==. The operands keep their
			// left-right order when passed to Invoke below.
			_ = AotStubs0 == AotStubs1;
			var AotStubs2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			AotStubs2.Invoke(null, AotStubs0, AotStubs1);
			AotStubs2.Invoke(null);
		}

		// AirBlowSpeed
		[UnityEngine.Scripting.Preserve]
		public static void AirBlowSpeed_op_Inequality()
		{
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			UnityEngine.Object AotStubs1 = default(UnityEngine.Object);
			// This is false for the null pair, the negation of the equality stub above.
			_ = AotStubs0 != AotStubs1;
			var AotStubs2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			AotStubs2.Invoke(null, AotStubs0, AotStubs1);
			AotStubs2.Invoke(null);
		}

		// ComputeShaderController
		[UnityEngine.Scripting.Preserve]
		public static void ComputeShaderController_op_Implicit()
		{
			// In the ComputeShaderController conversion stub, the local is typed
			// UnityEngine.Object, not the labelled type, so the base class's bool operator is the
			// one used.
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			_ = (bool)AotStubs0;
			var AotStubs1 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			AotStubs1.Invoke(null, AotStubs0);
			AotStubs1.Invoke(null);
		}

		// ComputeShaderController
		[UnityEngine.Scripting.Preserve]
		public static void ComputeShaderController_op_Equality()
		{
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			UnityEngine.Object AotStubs1 = default(UnityEngine.Object);
			// Two nulls compare equal, giving true. The static comparison operator needs no
			// instance, so a null target suffices for Invoke.
			_ = AotStubs0 == AotStubs1;
			var AotStubs2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			AotStubs2.Invoke(null, AotStubs0, AotStubs1);
			AotStubs2.Invoke(null);
		}

		// ComputeShaderController
		[UnityEngine.Scripting.Preserve]
		public static void ComputeShaderController_op_Inequality()
		{
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			UnityEngine.Object AotStubs1 = default(UnityEngine.Object);
			// Two nulls are not unequal, so != yields false.
			_ = AotStubs0 != AotStubs1;
			var AotStubs2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			// The target-only Invoke passes no Object at all, reaching the overload that takes
			// just a target.
			AotStubs2.Invoke(null, AotStubs0, AotStubs1);
			AotStubs2.Invoke(null);
		}

		// MovableTool
		[UnityEngine.Scripting.Preserve]
		public static void MovableTool_op_Implicit()
		{
			// This is the MovableTool conversion stub. No method in this class calls any other, so
			// each stub stands alone and can be reordered without effect on the rest.
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			_ = (bool)AotStubs0;
			var AotStubs1 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			AotStubs1.Invoke(null, AotStubs0);
			AotStubs1.Invoke(null);
		}

		// MovableTool
		[UnityEngine.Scripting.Preserve]
		public static void MovableTool_op_Equality()
		{
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			UnityEngine.Object AotStubs1 = default(UnityEngine.Object);
			// Equality of the two null locals is true.
			_ = AotStubs0 == AotStubs1;
			var AotStubs2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			AotStubs2.Invoke(null, AotStubs0, AotStubs1);
			AotStubs2.Invoke(null);
		}

		// MovableTool
		[UnityEngine.Scripting.Preserve]
		public static void MovableTool_op_Inequality()
		{
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			UnityEngine.Object AotStubs1 = default(UnityEngine.Object);
			_ = AotStubs0 != AotStubs1;
			// The invoker takes the Object pair in the order the operator declares them, after the
			// null target.
			var AotStubs2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			AotStubs2.Invoke(null, AotStubs0, AotStubs1);
			AotStubs2.Invoke(null);
		}

		// ToolAnimation
		[UnityEngine.Scripting.Preserve]
        public static void ToolAnimation_op_Implicit()
        {
			// In the ToolAnimation conversion stub, null converts to false through the implicit
			// bool operator. The invoker covering the Object-to-bool signature is then built and
			// invoked.
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			_ = (bool)AotStubs0;
            var AotStubs1 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			AotStubs1.Invoke(null, AotStubs0);
			AotStubs1.Invoke(null);
		}

        // ToolAnimation
        [UnityEngine.Scripting.Preserve]
        public static void ToolAnimation_op_Equality()
        {
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			UnityEngine.Object AotStubs1 = default(UnityEngine.Object);
			// Equality on two null Objects gives true. The outcome does not depend on the label,
			// since every equality stub compares the same pair of nulls.
			_ = AotStubs0 == AotStubs1;
            var AotStubs2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			AotStubs2.Invoke(null, AotStubs0, AotStubs1);
			AotStubs2.Invoke(null);
        }

        // ToolAnimation
        [UnityEngine.Scripting.Preserve]
        public static void ToolAnimation_op_Inequality()
        {
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			UnityEngine.Object AotStubs1 = default(UnityEngine.Object);
			// Inequality gives false on the null pair.
			_ = AotStubs0 != AotStubs1;
            var AotStubs2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			AotStubs2.Invoke(null, AotStubs0, AotStubs1);
			AotStubs2.Invoke(null);
        }

        // ToolMouseDetector
        [UnityEngine.Scripting.Preserve]
        public static void ToolMouseDetector_op_Implicit()
        {
			// This is the ToolMouseDetector conversion stub. The cast's false result for null is
			// discarded.
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			_ = (bool)AotStubs0;
            var AotStubs1 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			AotStubs1.Invoke(null, AotStubs0);
			AotStubs1.Invoke(null);
		}

        // ToolMouseDetector
        [UnityEngine.Scripting.Preserve]
        public static void ToolMouseDetector_op_Equality()
        {
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			UnityEngine.Object AotStubs1 = default(UnityEngine.Object);
			// The equality check is true for nulls. The typed Invoke then receives both operands,
			// and the bare Invoke receives only the null target.
			_ = AotStubs0 == AotStubs1;
            var AotStubs2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			AotStubs2.Invoke(null, AotStubs0, AotStubs1);
			AotStubs2.Invoke(null);
        }

        // ToolMouseDetector
        [UnityEngine.Scripting.Preserve]
        public static void ToolMouseDetector_op_Inequality()
        {
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			UnityEngine.Object AotStubs1 = default(UnityEngine.Object);
			// Inequality of two nulls is false.
			_ = AotStubs0 != AotStubs1;
            var AotStubs2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			AotStubs2.Invoke(null, AotStubs0, AotStubs1);
			AotStubs2.Invoke(null);
		}

		// ToolVFX
		[UnityEngine.Scripting.Preserve]
        public static void ToolVFX_op_Implicit()
        {
			// This is the ToolVFX conversion stub. The local holds null from default and is never
			// reassigned before either of its uses.
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			_ = (bool)AotStubs0;
            var AotStubs1 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			AotStubs1.Invoke(null, AotStubs0);
			AotStubs1.Invoke(null);
		}

        // ToolVFX
        [UnityEngine.Scripting.Preserve]
        public static void ToolVFX_op_Equality()
        {
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			UnityEngine.Object AotStubs1 = default(UnityEngine.Object);
			// The two null Objects compare equal.
			_ = AotStubs0 == AotStubs1;
            var AotStubs2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			AotStubs2.Invoke(null, AotStubs0, AotStubs1);
			// The bare Invoke comes after the typed one. Nothing depends on this order, as neither
			// call's result is kept.
			AotStubs2.Invoke(null);
        }

        // ToolVFX
        [UnityEngine.Scripting.Preserve]
        public static void ToolVFX_op_Inequality()
        {
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			UnityEngine.Object AotStubs1 = default(UnityEngine.Object);
			_ = AotStubs0 != AotStubs1;
            // This is the same three-type invoker as in the equality stub, because both operators
            // share the Object, Object to bool signature.
            var AotStubs2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			AotStubs2.Invoke(null, AotStubs0, AotStubs1);
			AotStubs2.Invoke(null);
		}

		// ToolDataSO
		[UnityEngine.Scripting.Preserve]
		public static void ToolDataSO_op_Implicit()
		{
			// In the ToolDataSO conversion stub the label differs, but the cast is still
			// UnityEngine.Object's bool operator, which gives false for null.
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			_ = (bool)AotStubs0;
			var AotStubs1 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			AotStubs1.Invoke(null, AotStubs0);
			AotStubs1.Invoke(null);
		}

		// ToolDataSO
		[UnityEngine.Scripting.Preserve]
		public static void ToolDataSO_op_Equality()
		{
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			UnityEngine.Object AotStubs1 = default(UnityEngine.Object);
			// Equality of the two null locals is true.
			_ = AotStubs0 == AotStubs1;
			var AotStubs2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			AotStubs2.Invoke(null, AotStubs0, AotStubs1);
			AotStubs2.Invoke(null);
		}

		// ToolDataSO
		[UnityEngine.Scripting.Preserve]
		public static void ToolDataSO_op_Inequality()
		{
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			UnityEngine.Object AotStubs1 = default(UnityEngine.Object);
			// Inequality is false for nulls, and the result is discarded.
			_ = AotStubs0 != AotStubs1;
			var AotStubs2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			AotStubs2.Invoke(null, AotStubs0, AotStubs1);
			AotStubs2.Invoke(null);
		}

		// DeselectAnimationState
		[UnityEngine.Scripting.Preserve]
		public static void DeselectAnimationState_op_Implicit()
		{
			// The DeselectAnimationState conversion stub casts null to bool, giving false, then
			// constructs the invoker and calls it twice.
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			_ = (bool)AotStubs0;
			var AotStubs1 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			// The typed call comes first with the null Object, then the target-only call; both
			// results are dropped.
			AotStubs1.Invoke(null, AotStubs0);
			AotStubs1.Invoke(null);
		}

		// DeselectAnimationState
		[UnityEngine.Scripting.Preserve]
		public static void DeselectAnimationState_op_Equality()
		{
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			UnityEngine.Object AotStubs1 = default(UnityEngine.Object);
			// Two nulls compare equal under UnityEngine.Object's ==.
			_ = AotStubs0 == AotStubs1;
			var AotStubs2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			AotStubs2.Invoke(null, AotStubs0, AotStubs1);
			AotStubs2.Invoke(null);
		}

		// DeselectAnimationState
		[UnityEngine.Scripting.Preserve]
		public static void DeselectAnimationState_op_Inequality()
		{
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			UnityEngine.Object AotStubs1 = default(UnityEngine.Object);
			// This is false for the null pair. The invoker below is used twice and then dropped.
			_ = AotStubs0 != AotStubs1;
			var AotStubs2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			AotStubs2.Invoke(null, AotStubs0, AotStubs1);
			AotStubs2.Invoke(null);
		}

		// DirectMoveState
		[UnityEngine.Scripting.Preserve]
		public static void DirectMoveState_op_Implicit()
		{
			// This is the DirectMoveState conversion stub. As elsewhere, the two-type invoker
			// mirrors a one-parameter function returning bool.
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			_ = (bool)AotStubs0;
			var AotStubs1 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			AotStubs1.Invoke(null, AotStubs0);
			AotStubs1.Invoke(null);
		}

		// DirectMoveState
		[UnityEngine.Scripting.Preserve]
		public static void DirectMoveState_op_Equality()
		{
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			UnityEngine.Object AotStubs1 = default(UnityEngine.Object);
			// This is true, since both operands are null.
			_ = AotStubs0 == AotStubs1;
			var AotStubs2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			AotStubs2.Invoke(null, AotStubs0, AotStubs1);
			AotStubs2.Invoke(null);
		}

		// DirectMoveState
		[UnityEngine.Scripting.Preserve]
		public static void DirectMoveState_op_Inequality()
		{
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			UnityEngine.Object AotStubs1 = default(UnityEngine.Object);
			// This is false, the inverse of the equality stub's true.
			_ = AotStubs0 != AotStubs1;
			var AotStubs2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			AotStubs2.Invoke(null, AotStubs0, AotStubs1);
			AotStubs2.Invoke(null);
		}

		// MoveState
		[UnityEngine.Scripting.Preserve]
		public static void MoveState_op_Implicit()
		{
			// This is the MoveState conversion stub. The bool cast gives false for the default
			// null Object.
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			_ = (bool)AotStubs0;
			var AotStubs1 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			AotStubs1.Invoke(null, AotStubs0);
			AotStubs1.Invoke(null);
		}

		// MoveState
		[UnityEngine.Scripting.Preserve]
		public static void MoveState_op_Equality()
		{
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			UnityEngine.Object AotStubs1 = default(UnityEngine.Object);
			// Equality of two nulls is true.
			_ = AotStubs0 == AotStubs1;
			var AotStubs2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			AotStubs2.Invoke(null, AotStubs0, AotStubs1);
			AotStubs2.Invoke(null);
		}

		// MoveState
		[UnityEngine.Scripting.Preserve]
		public static void MoveState_op_Inequality()
		{
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			UnityEngine.Object AotStubs1 = default(UnityEngine.Object);
			// Inequality of two nulls is false.
			_ = AotStubs0 != AotStubs1;
			var AotStubs2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			AotStubs2.Invoke(null, AotStubs0, AotStubs1);
			AotStubs2.Invoke(null);
		}

		// SelectAnimationState
		[UnityEngine.Scripting.Preserve]
		public static void SelectAnimationState_op_Implicit()
		{
			// The SelectAnimationState conversion stub uses the same cast, invoker and two Invoke
			// calls as the others.
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			_ = (bool)AotStubs0;
			var AotStubs1 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			AotStubs1.Invoke(null, AotStubs0);
			AotStubs1.Invoke(null);
		}

		// SelectAnimationState
		[UnityEngine.Scripting.Preserve]
		public static void SelectAnimationState_op_Equality()
		{
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			UnityEngine.Object AotStubs1 = default(UnityEngine.Object);
			// The null pair is equal.
			_ = AotStubs0 == AotStubs1;
			var AotStubs2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			AotStubs2.Invoke(null, AotStubs0, AotStubs1);
			AotStubs2.Invoke(null);
		}

		// SelectAnimationState
		[UnityEngine.Scripting.Preserve]
		public static void SelectAnimationState_op_Inequality()
		{
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			UnityEngine.Object AotStubs1 = default(UnityEngine.Object);
			// The null pair is not unequal, so the result is false.
			_ = AotStubs0 != AotStubs1;
			var AotStubs2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			AotStubs2.Invoke(null, AotStubs0, AotStubs1);
			AotStubs2.Invoke(null);
		}

		// SurfaceMoveState
		[UnityEngine.Scripting.Preserve]
		public static void SurfaceMoveState_op_Implicit()
		{
			// This is the SurfaceMoveState conversion stub. The cast on null yields false and is
			// discarded.
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			_ = (bool)AotStubs0;
			var AotStubs1 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			AotStubs1.Invoke(null, AotStubs0);
			AotStubs1.Invoke(null);
		}

		// SurfaceMoveState
		[UnityEngine.Scripting.Preserve]
		public static void SurfaceMoveState_op_Equality()
		{
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			UnityEngine.Object AotStubs1 = default(UnityEngine.Object);
			// This is true for two null operands.
			_ = AotStubs0 == AotStubs1;
			var AotStubs2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			AotStubs2.Invoke(null, AotStubs0, AotStubs1);
			AotStubs2.Invoke(null);
		}

		// SurfaceMoveState
		[UnityEngine.Scripting.Preserve]
		public static void SurfaceMoveState_op_Inequality()
		{
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			UnityEngine.Object AotStubs1 = default(UnityEngine.Object);
			// This is false for two null operands.
			_ = AotStubs0 != AotStubs1;
			var AotStubs2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			AotStubs2.Invoke(null, AotStubs0, AotStubs1);
			AotStubs2.Invoke(null);
		}

		// SurfaceState+Pincette
		[UnityEngine.Scripting.Preserve]
		public static void SurfaceState_Pincette_op_Implicit()
		{
			// The plus sign in the label is .NET's separator for a nested type name. The method
			// name replaces it with an underscore because a plus is not allowed in a C#
			// identifier.
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			_ = (bool)AotStubs0;
			var AotStubs1 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			AotStubs1.Invoke(null, AotStubs0);
			AotStubs1.Invoke(null);
		}

		// SurfaceState+Pincette
		[UnityEngine.Scripting.Preserve]
		public static void SurfaceState_Pincette_op_Equality()
		{
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			UnityEngine.Object AotStubs1 = default(UnityEngine.Object);
			// Equality of two nulls is true, with the same invoker shape as every other equality
			// stub.
			_ = AotStubs0 == AotStubs1;
			var AotStubs2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			AotStubs2.Invoke(null, AotStubs0, AotStubs1);
			// As in each stub, the target-only call follows the typed one and ends the method.
			AotStubs2.Invoke(null);
		}

		// SurfaceState+Pincette
		[UnityEngine.Scripting.Preserve]
		public static void SurfaceState_Pincette_op_Inequality()
		{
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			UnityEngine.Object AotStubs1 = default(UnityEngine.Object);
			// Inequality of two nulls is false.
			_ = AotStubs0 != AotStubs1;
			var AotStubs2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			AotStubs2.Invoke(null, AotStubs0, AotStubs1);
			AotStubs2.Invoke(null);
		}

		// ToolState
		[UnityEngine.Scripting.Preserve]
		public static void ToolState_op_Implicit()
		{
			// This is the ToolState conversion stub, the last conversion stub in the class. The
			// cast of null gives false.
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			_ = (bool)AotStubs0;
			var AotStubs1 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			AotStubs1.Invoke(null, AotStubs0);
			AotStubs1.Invoke(null);
		}

		// ToolState
		[UnityEngine.Scripting.Preserve]
		public static void ToolState_op_Equality()
		{
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			UnityEngine.Object AotStubs1 = default(UnityEngine.Object);
			// This is true for the two null Objects.
			_ = AotStubs0 == AotStubs1;
			var AotStubs2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			AotStubs2.Invoke(null, AotStubs0, AotStubs1);
			AotStubs2.Invoke(null);
		}

		// ToolState
		[UnityEngine.Scripting.Preserve]
		public static void ToolState_op_Inequality()
		{
			UnityEngine.Object AotStubs0 = default(UnityEngine.Object);
			UnityEngine.Object AotStubs1 = default(UnityEngine.Object);
			// This is false for the two null Objects, closing the last stub in the class.
			_ = AotStubs0 != AotStubs1;
			var AotStubs2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			AotStubs2.Invoke(null, AotStubs0, AotStubs1);
			AotStubs2.Invoke(null);
		}
	}
}
