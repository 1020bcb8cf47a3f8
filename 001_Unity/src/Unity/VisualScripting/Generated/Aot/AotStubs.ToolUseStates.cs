/*
 * Sixty static stub methods, three per prefix, each name one UnityEngine.Object operator in
 * compiled code: the implicit conversion to bool (op_Implicit), == (op_Equality) or !=
 * (op_Inequality). Each stub first applies the operator directly. It then builds a
 * StaticFunctionInvoker closed over that operator's parameter and return types and calls Invoke on
 * it twice, once with typed arguments and once with the target alone. Ahead-of-time compilation
 * only emits native code for methods and generic instantiations it can see, so naming them here
 * brings them into the build. The stubs share no state, need no call order, and every body uses
 * UnityEngine.Object whatever its prefix.
 */
namespace Unity.VisualScripting.Generated.Aot {
    public partial class AotStubs {
        /// <summary>
        /// Conversion stub for UnityEngine.Object's op_Implicit to bool, the operator behind
        /// writing an object directly as a condition. It reaches that operator twice: once as a
        /// plain C# cast, and once through an invoker typed for one Object parameter and a bool
        /// result. PreserveAttribute keeps the method under Unity's managed code stripping even
        /// though nothing in this file calls it.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void UnSelectState_op_Implicit() {
            // default of a reference type is null, so param0 starts as null and no live object is
            // needed to name the operator.
            UnityEngine.Object param0 = default;
            // The cast compiles to a call of op_Implicit(UnityEngine.Object). Worked case: with
            // param0 null, Unity's conversion gives false, so result is false; a destroyed object
            // would also give false.
            bool result = (bool)param0;
            // Type arguments list parameter types first and the return type last, so
            // <UnityEngine.Object, bool> mirrors op_Implicit's signature.
            // default(System.Reflection.MethodInfo) is null, so the constructor gets no real
            // method here.
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The target is null because C# operators compile to static methods. The single
            // argument matches the one parameter type in the generic list.
            aotHelper.Invoke(null, param0);
            // This call passes the target alone, a different argument shape from the call above,
            // so both Invoke call forms on this closed type appear in compiled code.
            aotHelper.Invoke(null);
        }
        /// <summary>
        /// Equality stub for UnityEngine.Object's == operator, whose metadata name is op_Equality.
        /// Its invoker is typed for two Object parameters and a bool result.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void UnSelectState_op_Equality() {
            // Both operands are left at their default, null, just as in the conversion stub.
            UnityEngine.Object param0 = default;
            UnityEngine.Object param1 = default;
            // Worked case: null == null is true under Unity's operator. That operator also reports
            // a destroyed object as equal to null, which a plain reference comparison would not.
            bool result = param0 == param1;
            // Three type arguments here, two Object parameters and then bool, against two in the
            // conversion stub. The invoker's arity always follows the operator's parameter count
            // plus one for the result.
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // Arguments go in operator order, left operand then right, and their count equals the
            // number of non-return type arguments.
            aotHelper.Invoke(null, param0, param1);
            aotHelper.Invoke(null);
        }
        /// <summary>
        /// Inequality stub, identical to the equality stub except for the operator. It therefore
        /// names the same StaticFunctionInvoker&lt;UnityEngine.Object, UnityEngine.Object, bool&gt;
        /// instantiation and adds only the op_Inequality reference.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void UnSelectState_op_Inequality() {
            UnityEngine.Object param0 = default;
            UnityEngine.Object param1 = default;
            // For UnityEngine.Object, != is the negation of ==. With both operands null, result is
            // therefore false.
            bool result = param0 != param1;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0, param1);
            aotHelper.Invoke(null);
        }
        /// <summary>
        /// The AwlUseState stubs repeat the UnSelectState bodies line for line. Every type they
        /// name is UnityEngine.Object or bool, so the prefix changes only the method name.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void AwlUseState_op_Implicit() {
            UnityEngine.Object param0 = default;
            bool result = (bool)param0;
            // This closed invoker type is the same one built in the first conversion stub. Naming
            // it again refers to that same instantiation rather than producing a new one.
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0);
            aotHelper.Invoke(null);
        }
        [UnityEngine.Scripting.PreserveAttribute]
        public static void AwlUseState_op_Equality() {
            UnityEngine.Object param0 = default;
            UnityEngine.Object param1 = default;
            bool result = param0 == param1;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0, param1);
            aotHelper.Invoke(null);
        }
        [UnityEngine.Scripting.PreserveAttribute]
        public static void AwlUseState_op_Inequality() {
            UnityEngine.Object param0 = default;
            UnityEngine.Object param1 = default;
            bool result = param0 != param1;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0, param1);
            aotHelper.Invoke(null);
        }
        /// <summary>
        /// When adding stubs for another prefix, keep PreserveAttribute on each. Without it,
        /// managed code stripping may remove a method nothing calls, and the operator and invoker
        /// references inside it go with it.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void AirBlowEndUseState_op_Implicit() {
            UnityEngine.Object param0 = default;
            // Here, as in each conversion stub, the direct cast and the invoker both lead to
            // op_Implicit. One path is plain compiled IL and the other is the closed generic
            // invoker type, so both are visible to ahead-of-time compilation.
            bool result = (bool)param0;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0);
            aotHelper.Invoke(null);
        }
        [UnityEngine.Scripting.PreserveAttribute]
        public static void AirBlowEndUseState_op_Equality() {
            UnityEngine.Object param0 = default;
            UnityEngine.Object param1 = default;
            bool result = param0 == param1;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0, param1);
            aotHelper.Invoke(null);
        }
        [UnityEngine.Scripting.PreserveAttribute]
        public static void AirBlowEndUseState_op_Inequality() {
            UnityEngine.Object param0 = default;
            UnityEngine.Object param1 = default;
            bool result = param0 != param1;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0, param1);
            aotHelper.Invoke(null);
        }
        /// <summary>
        /// Stub bodies declare only locals and touch no fields, so any of them can run in any
        /// order, or never run, without affecting another.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void AirBlowMoveState_op_Implicit() {
            UnityEngine.Object param0 = default;
            bool result = (bool)param0;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0);
            aotHelper.Invoke(null);
        }
        [UnityEngine.Scripting.PreserveAttribute]
        public static void AirBlowMoveState_op_Equality() {
            UnityEngine.Object param0 = default;
            UnityEngine.Object param1 = default;
            bool result = param0 == param1;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0, param1);
            aotHelper.Invoke(null);
        }
        [UnityEngine.Scripting.PreserveAttribute]
        public static void AirBlowMoveState_op_Inequality() {
            UnityEngine.Object param0 = default;
            UnityEngine.Object param1 = default;
            bool result = param0 != param1;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0, param1);
            aotHelper.Invoke(null);
        }
        /// <summary>
        /// Every prefix in this file follows the same order of stubs: the bool conversion first,
        /// then ==, then !=.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void AirBlowState_op_Implicit() {
            UnityEngine.Object param0 = default;
            bool result = (bool)param0;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0);
            aotHelper.Invoke(null);
        }
        [UnityEngine.Scripting.PreserveAttribute]
        public static void AirBlowState_op_Equality() {
            UnityEngine.Object param0 = default;
            UnityEngine.Object param1 = default;
            bool result = param0 == param1;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0, param1);
            aotHelper.Invoke(null);
        }
        [UnityEngine.Scripting.PreserveAttribute]
        public static void AirBlowState_op_Inequality() {
            UnityEngine.Object param0 = default;
            UnityEngine.Object param1 = default;
            bool result = param0 != param1;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0, param1);
            aotHelper.Invoke(null);
        }
        /// <summary>
        /// Method names pair a prefix with the CLR metadata name of an operator, as in
        /// Prefix_op_Name. The body, not the name, decides which operator is actually covered.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void BaseFillState_op_Implicit() {
            UnityEngine.Object param0 = default;
            bool result = (bool)param0;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0);
            aotHelper.Invoke(null);
        }
        [UnityEngine.Scripting.PreserveAttribute]
        public static void BaseFillState_op_Equality() {
            UnityEngine.Object param0 = default;
            UnityEngine.Object param1 = default;
            // Worked case beyond the defaults: two distinct live objects would compare unequal
            // here, while two nulls give true, as in the first equality stub.
            bool result = param0 == param1;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0, param1);
            aotHelper.Invoke(null);
        }
        [UnityEngine.Scripting.PreserveAttribute]
        public static void BaseFillState_op_Inequality() {
            UnityEngine.Object param0 = default;
            UnityEngine.Object param1 = default;
            bool result = param0 != param1;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0, param1);
            aotHelper.Invoke(null);
        }
        /// <summary>
        /// The CottonSwabScrubState stubs use the same shape, with one argument for the conversion
        /// and two for each comparison.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void CottonSwabScrubState_op_Implicit() {
            UnityEngine.Object param0 = default;
            bool result = (bool)param0;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // As in every conversion stub, the typed call supplies exactly one argument, matching
            // the single non-return type argument of the invoker.
            aotHelper.Invoke(null, param0);
            aotHelper.Invoke(null);
        }
        [UnityEngine.Scripting.PreserveAttribute]
        public static void CottonSwabScrubState_op_Equality() {
            UnityEngine.Object param0 = default;
            UnityEngine.Object param1 = default;
            bool result = param0 == param1;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0, param1);
            aotHelper.Invoke(null);
        }
        [UnityEngine.Scripting.PreserveAttribute]
        public static void CottonSwabScrubState_op_Inequality() {
            UnityEngine.Object param0 = default;
            UnityEngine.Object param1 = default;
            bool result = param0 != param1;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0, param1);
            aotHelper.Invoke(null);
        }
        /// <summary>
        /// The PaintingState stubs add no new instantiation. The &lt;UnityEngine.Object, bool&gt;
        /// and &lt;UnityEngine.Object, UnityEngine.Object, bool&gt; invoker types are the only two
        /// closed types named anywhere in this file.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void PaintingState_op_Implicit() {
            UnityEngine.Object param0 = default;
            bool result = (bool)param0;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0);
            aotHelper.Invoke(null);
        }
        [UnityEngine.Scripting.PreserveAttribute]
        public static void PaintingState_op_Equality() {
            UnityEngine.Object param0 = default;
            UnityEngine.Object param1 = default;
            // The == applied here and the invoker built on the next line are independent
            // references. Removing either one drops only that reference from the compiled stub.
            bool result = param0 == param1;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0, param1);
            aotHelper.Invoke(null);
        }
        [UnityEngine.Scripting.PreserveAttribute]
        public static void PaintingState_op_Inequality() {
            UnityEngine.Object param0 = default;
            UnityEngine.Object param1 = default;
            bool result = param0 != param1;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0, param1);
            aotHelper.Invoke(null);
        }
        /// <summary>
        /// Each stub constructs its own invoker instance and keeps it in a local, so nothing built
        /// here outlives the call.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void ScrubState_op_Implicit() {
            UnityEngine.Object param0 = default;
            bool result = (bool)param0;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0);
            aotHelper.Invoke(null);
        }
        [UnityEngine.Scripting.PreserveAttribute]
        public static void ScrubState_op_Equality() {
            UnityEngine.Object param0 = default;
            UnityEngine.Object param1 = default;
            bool result = param0 == param1;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0, param1);
            aotHelper.Invoke(null);
        }
        [UnityEngine.Scripting.PreserveAttribute]
        public static void ScrubState_op_Inequality() {
            UnityEngine.Object param0 = default;
            UnityEngine.Object param1 = default;
            bool result = param0 != param1;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0, param1);
            aotHelper.Invoke(null);
        }
        /// <summary>
        /// Only three UnityEngine.Object operators appear in this file: the conversion to bool, ==
        /// and !=. Each prefix covers all three.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void VacuumCleanerState_op_Implicit() {
            UnityEngine.Object param0 = default;
            // For UnityEngine.Object, (bool)param0 gives the same answer as param0 != null; with
            // param0 null, both are false.
            bool result = (bool)param0;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0);
            aotHelper.Invoke(null);
        }
        [UnityEngine.Scripting.PreserveAttribute]
        public static void VacuumCleanerState_op_Equality() {
            UnityEngine.Object param0 = default;
            UnityEngine.Object param1 = default;
            bool result = param0 == param1;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0, param1);
            aotHelper.Invoke(null);
        }
        [UnityEngine.Scripting.PreserveAttribute]
        public static void VacuumCleanerState_op_Inequality() {
            UnityEngine.Object param0 = default;
            UnityEngine.Object param1 = default;
            bool result = param0 != param1;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0, param1);
            aotHelper.Invoke(null);
        }
        /// <summary>
        /// If a stub is edited, its direct operator use and its invoker type argument list have to
        /// stay in step. An op_Implicit cast pairs with &lt;UnityEngine.Object, bool&gt;, and == or
        /// != pairs with the three-argument form.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void VarnishingState_op_Implicit() {
            UnityEngine.Object param0 = default;
            bool result = (bool)param0;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0);
            aotHelper.Invoke(null);
        }
        [UnityEngine.Scripting.PreserveAttribute]
        public static void VarnishingState_op_Equality() {
            UnityEngine.Object param0 = default;
            UnityEngine.Object param1 = default;
            bool result = param0 == param1;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0, param1);
            aotHelper.Invoke(null);
        }
        [UnityEngine.Scripting.PreserveAttribute]
        public static void VarnishingState_op_Inequality() {
            UnityEngine.Object param0 = default;
            UnityEngine.Object param1 = default;
            bool result = param0 != param1;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0, param1);
            aotHelper.Invoke(null);
        }
        /// <summary>
        /// The WipeState stubs close out the run of prefixes ending in State; the next three
        /// prefixes drop that suffix.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void WipeState_op_Implicit() {
            UnityEngine.Object param0 = default;
            bool result = (bool)param0;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0);
            aotHelper.Invoke(null);
        }
        [UnityEngine.Scripting.PreserveAttribute]
        public static void WipeState_op_Equality() {
            UnityEngine.Object param0 = default;
            UnityEngine.Object param1 = default;
            bool result = param0 == param1;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0, param1);
            aotHelper.Invoke(null);
        }
        [UnityEngine.Scripting.PreserveAttribute]
        public static void WipeState_op_Inequality() {
            UnityEngine.Object param0 = default;
            UnityEngine.Object param1 = default;
            bool result = param0 != param1;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0, param1);
            aotHelper.Invoke(null);
        }
        /// <summary>
        /// BrushHeadRotation lacks the State suffix, but its three stubs are identical in body to
        /// the ones above. The types named still come only from UnityEngine.Object and bool.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void BrushHeadRotation_op_Implicit() {
            UnityEngine.Object param0 = default;
            bool result = (bool)param0;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0);
            aotHelper.Invoke(null);
        }
        [UnityEngine.Scripting.PreserveAttribute]
        public static void BrushHeadRotation_op_Equality() {
            UnityEngine.Object param0 = default;
            UnityEngine.Object param1 = default;
            bool result = param0 == param1;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0, param1);
            aotHelper.Invoke(null);
        }
        [UnityEngine.Scripting.PreserveAttribute]
        public static void BrushHeadRotation_op_Inequality() {
            UnityEngine.Object param0 = default;
            UnityEngine.Object param1 = default;
            bool result = param0 != param1;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0, param1);
            aotHelper.Invoke(null);
        }
        /// <summary>
        /// The BrushRotation stubs are a separate group from BrushHeadRotation, with their own
        /// method names, but they name the same operators and invoker types.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void BrushRotation_op_Implicit() {
            UnityEngine.Object param0 = default;
            bool result = (bool)param0;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0);
            aotHelper.Invoke(null);
        }
        [UnityEngine.Scripting.PreserveAttribute]
        public static void BrushRotation_op_Equality() {
            UnityEngine.Object param0 = default;
            UnityEngine.Object param1 = default;
            bool result = param0 == param1;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0, param1);
            aotHelper.Invoke(null);
        }
        [UnityEngine.Scripting.PreserveAttribute]
        public static void BrushRotation_op_Inequality() {
            UnityEngine.Object param0 = default;
            UnityEngine.Object param1 = default;
            // Worked case beyond the defaults: a live object compared with null would give true
            // here, and a destroyed object compared with null would give false.
            bool result = param0 != param1;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0, param1);
            aotHelper.Invoke(null);
        }
        /// <summary>
        /// The DirectionalDust stubs also lack the State suffix and follow the same conversion,
        /// equality, inequality order.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void DirectionalDust_op_Implicit() {
            UnityEngine.Object param0 = default;
            bool result = (bool)param0;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0);
            aotHelper.Invoke(null);
        }
        [UnityEngine.Scripting.PreserveAttribute]
        public static void DirectionalDust_op_Equality() {
            UnityEngine.Object param0 = default;
            UnityEngine.Object param1 = default;
            bool result = param0 == param1;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0, param1);
            aotHelper.Invoke(null);
        }
        [UnityEngine.Scripting.PreserveAttribute]
        public static void DirectionalDust_op_Inequality() {
            UnityEngine.Object param0 = default;
            UnityEngine.Object param1 = default;
            bool result = param0 != param1;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0, param1);
            aotHelper.Invoke(null);
        }
        /// <summary>
        /// The two Invoke calls in each ChangeCottonSwabState stub differ only in argument count.
        /// The typed one passes param0, or param0 and param1, while the other passes only the null
        /// target.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void ChangeCottonSwabState_op_Implicit() {
            UnityEngine.Object param0 = default;
            bool result = (bool)param0;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0);
            aotHelper.Invoke(null);
        }
        [UnityEngine.Scripting.PreserveAttribute]
        public static void ChangeCottonSwabState_op_Equality() {
            UnityEngine.Object param0 = default;
            UnityEngine.Object param1 = default;
            bool result = param0 == param1;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0, param1);
            aotHelper.Invoke(null);
        }
        [UnityEngine.Scripting.PreserveAttribute]
        public static void ChangeCottonSwabState_op_Inequality() {
            UnityEngine.Object param0 = default;
            UnityEngine.Object param1 = default;
            bool result = param0 != param1;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0, param1);
            aotHelper.Invoke(null);
        }
        /// <summary>
        /// The RotateCottonSwabState stubs mirror the ChangeCottonSwabState ones, which also share
        /// the CottonSwab part of the name; each group still has its own three methods.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void RotateCottonSwabState_op_Implicit() {
            UnityEngine.Object param0 = default;
            bool result = (bool)param0;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0);
            aotHelper.Invoke(null);
        }
        [UnityEngine.Scripting.PreserveAttribute]
        public static void RotateCottonSwabState_op_Equality() {
            UnityEngine.Object param0 = default;
            UnityEngine.Object param1 = default;
            bool result = param0 == param1;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0, param1);
            aotHelper.Invoke(null);
        }
        [UnityEngine.Scripting.PreserveAttribute]
        public static void RotateCottonSwabState_op_Inequality() {
            UnityEngine.Object param0 = default;
            UnityEngine.Object param1 = default;
            bool result = param0 != param1;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0, param1);
            aotHelper.Invoke(null);
        }
        /// <summary>
        /// EndUseState and AirBlowEndUseState share an ending but are distinct stubs with distinct
        /// names. Both cover the same three operators and the same two invoker types.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void EndUseState_op_Implicit() {
            UnityEngine.Object param0 = default;
            bool result = (bool)param0;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0);
            aotHelper.Invoke(null);
        }
        [UnityEngine.Scripting.PreserveAttribute]
        public static void EndUseState_op_Equality() {
            UnityEngine.Object param0 = default;
            UnityEngine.Object param1 = default;
            bool result = param0 == param1;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0, param1);
            aotHelper.Invoke(null);
        }
        [UnityEngine.Scripting.PreserveAttribute]
        public static void EndUseState_op_Inequality() {
            UnityEngine.Object param0 = default;
            UnityEngine.Object param1 = default;
            bool result = param0 != param1;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0, param1);
            aotHelper.Invoke(null);
        }
        /// <summary>
        /// The PincetteDistCheckState stubs, like all others, leave result as the operator's value
        /// on the defaults: false for the conversion, true for ==, false for !=.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void PincetteDistCheckState_op_Implicit() {
            UnityEngine.Object param0 = default;
            bool result = (bool)param0;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0);
            aotHelper.Invoke(null);
        }
        [UnityEngine.Scripting.PreserveAttribute]
        public static void PincetteDistCheckState_op_Equality() {
            UnityEngine.Object param0 = default;
            UnityEngine.Object param1 = default;
            bool result = param0 == param1;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0, param1);
            aotHelper.Invoke(null);
        }
        [UnityEngine.Scripting.PreserveAttribute]
        public static void PincetteDistCheckState_op_Inequality() {
            UnityEngine.Object param0 = default;
            UnityEngine.Object param1 = default;
            bool result = param0 != param1;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0, param1);
            aotHelper.Invoke(null);
        }
        /// <summary>
        /// Last group in the file. A new prefix is added by copying this three-stub block, renaming
        /// the methods and keeping PreserveAttribute on each one.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void PincetteHoldState_op_Implicit() {
            UnityEngine.Object param0 = default;
            bool result = (bool)param0;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0);
            aotHelper.Invoke(null);
        }
        [UnityEngine.Scripting.PreserveAttribute]
        public static void PincetteHoldState_op_Equality() {
            UnityEngine.Object param0 = default;
            UnityEngine.Object param1 = default;
            bool result = param0 == param1;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0, param1);
            aotHelper.Invoke(null);
        }
        [UnityEngine.Scripting.PreserveAttribute]
        public static void PincetteHoldState_op_Inequality() {
            UnityEngine.Object param0 = default;
            UnityEngine.Object param1 = default;
            // Closing worked case: with both operands null, != yields false, the inverse of the
            // true given by the equality stub just above.
            bool result = param0 != param1;
            var aotHelper = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            aotHelper.Invoke(null, param0, param1);
            aotHelper.Invoke(null);
        }
    }
}
