/*
 * Keeps ahead-of-time code for operator calls on UnityEngine.Object and for the matching
 * StaticFunctionInvoker instantiations, so that reflection-driven calls to these operators have
 * code in builds without a JIT. Each method is named after a type plus op_Implicit, op_Equality or
 * op_Inequality. It makes null UnityEngine.Object locals and applies the bool conversion or the ==
 * or != operator directly. It then builds an invoker closed over the same operand and result types
 * and calls Invoke with and without operands. The methods take no input, return nothing, share no
 * state and need no call order; only the references in their bodies matter.
 */
#pragma warning disable 0067

namespace Unity.VisualScripting.Generated.Aot
{
    [UnityEngine.Scripting.PreserveAttribute]
    public partial class AotStubs
    {
        /// <summary>
        /// PreserveAttribute stops Unity's managed code stripping from removing this method. Its
        /// value lies only in what its body references, so stripping it would also drop those
        /// references. PincetteUseState appears only in the name: the body works on
        /// UnityEngine.Object throughout.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void PincetteUseState_op_Implicit()
        {
            // The local is typed as UnityEngine.Object, so the conversion below resolves to the
            // operator declared on UnityEngine.Object and not to anything on a derived type.
            UnityEngine.Object check;
            // The default of a reference type is null, so no live object is needed, and every
            // result below is discarded.
            check = default(UnityEngine.Object);
            // Applies Unity's implicit bool conversion and drops the result through the discard;
            // with check null it yields false. The cast gives the method a direct reference to the
            // operator.
            _ = (bool)check;
            // One operand type followed by a bool result is the same shape as the conversion
            // above, so this closed generic type is the one an invoker for op_Implicit needs.
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker;
            // The MethodInfo passed is null, so this invoker is bound to no method; only its
            // concrete generic type and constructor are referenced here.
            invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The first argument is the target, null as for any static member, followed by the
            // single operand, in the order the operator takes it.
            invoker.Invoke(null, check);
            // Target-only call form, so this code path of the same instantiation is referenced as
            // well.
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Equality stub following the conversion stub's pattern, but with two operands. It keeps
        /// Unity's == operator and the two-operand, bool-result invoker type.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void PincetteUseState_op_Equality()
        {
            // Two separate locals supply the left and right operands; both are null.
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            UnityEngine.Object check2;
            check2 = default(UnityEngine.Object);
            // Unity's == treats two null references as equal, so this yields true, and the discard
            // drops it.
            _ = check == check2;
            // Two UnityEngine.Object type arguments with bool last: the shape of a static binary
            // operator such as op_Equality.
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // Null target, then both operands in left-right order, matching the operator's
            // parameter order.
            invoker.Invoke(null, check, check2);
            // Target-only call form of the two-operand invoker, referenced so it is kept too.
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Inequality stub, identical to the equality stub except for the operator. Both use
        /// StaticFunctionInvoker&lt;UnityEngine.Object, UnityEngine.Object, bool&gt;, so what this
        /// method adds is the != call.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void PincetteUseState_op_Inequality()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            UnityEngine.Object check2;
            check2 = default(UnityEngine.Object);
            // Unity's != on two nulls returns false, the negation of the == result in the stub
            // above.
            _ = check != check2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check, check2);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Conversion stub for PincetteUseState_Vine. Its body matches the PincetteUseState
        /// conversion stub line for line, because the operand type is UnityEngine.Object either
        /// way, so both keep the same operator and invoker instantiation.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void PincetteUseState_Vine_op_Implicit()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            // Had check referred to a destroyed Unity object instead of null, Unity's conversion
            // would also return false; here it is plainly null.
            _ = (bool)check;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Equality stub for PincetteUseState_Vine, keeping == and the two-operand invoker.
        /// Covering another type means adding a triple of conversion, equality and inequality stubs
        /// in this same shape.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void PincetteUseState_Vine_op_Equality()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            UnityEngine.Object check2;
            check2 = default(UnityEngine.Object);
            // Unity's == counts both sides as null, so for these two locals it yields true.
            _ = check == check2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check, check2);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Inequality stub for PincetteUseState_Vine. The != result and both Invoke results are
        /// discarded, so running the method has no observable effect; it matters only as a set of
        /// references the build keeps.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void PincetteUseState_Vine_op_Inequality()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            UnityEngine.Object check2;
            check2 = default(UnityEngine.Object);
            _ = check != check2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check, check2);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void ScrapperPivot_op_Implicit()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            // The explicit cast is what calls the conversion; assigning check alone to the discard
            // would store the object and reference no operator.
            _ = (bool)check;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Equality stub for ScrapperPivot. Each local is declared and assigned on separate lines;
        /// merging them into initialised declarations would not change what the method references.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void ScrapperPivot_op_Equality()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            UnityEngine.Object check2;
            check2 = default(UnityEngine.Object);
            _ = check == check2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check, check2);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Inequality stub for ScrapperPivot. The invoker's type arguments must stay exactly
        /// UnityEngine.Object, UnityEngine.Object and bool, because any other closed type is a
        /// different instantiation and would not match this operator's signature.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void ScrapperPivot_op_Inequality()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            UnityEngine.Object check2;
            check2 = default(UnityEngine.Object);
            _ = check != check2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check, check2);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Conversion stub for ScrappingState. It uses the operator directly first, then builds the
        /// invoker from a null MethodInfo; neither part depends on the other, so their order
        /// carries no meaning.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void ScrappingState_op_Implicit()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            _ = (bool)check;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker;
            // default(System.Reflection.MethodInfo) hands the constructor null; what this line
            // contributes is that the closed type and its constructor are named.
            invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Equality stub for ScrappingState, keeping the == operator on UnityEngine.Object and the
        /// invoker whose two operand type arguments come first and whose bool result comes last.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void ScrappingState_op_Equality()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            UnityEngine.Object check2;
            check2 = default(UnityEngine.Object);
            _ = check == check2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check, check2);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Inequality stub for ScrappingState. Both operands are null, so != here returns false.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void ScrappingState_op_Inequality()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            UnityEngine.Object check2;
            check2 = default(UnityEngine.Object);
            _ = check != check2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check, check2);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Conversion stub for VacuumFill. op_Implicit is the special name under which C# compiles
        /// an implicit conversion operator, and the body exercises the conversion from
        /// UnityEngine.Object to bool.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void VacuumFill_op_Implicit()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            _ = (bool)check;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Equality stub for VacuumFill. op_Equality is the special name for a user-defined ==, the
        /// operator the body applies to two UnityEngine.Object values.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void VacuumFill_op_Equality()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            UnityEngine.Object check2;
            check2 = default(UnityEngine.Object);
            _ = check == check2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check, check2);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Inequality stub for VacuumFill. op_Inequality is the special name for a user-defined !=,
        /// applied here to two null UnityEngine.Object values.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void VacuumFill_op_Inequality()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            UnityEngine.Object check2;
            check2 = default(UnityEngine.Object);
            _ = check != check2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check, check2);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Conversion stub for Barnacle, in the same shape as every op_Implicit stub here: one null
        /// operand, a discarded bool result, and a one-operand invoker called with and without that
        /// operand.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void Barnacle_op_Implicit()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            _ = (bool)check;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker;
            // Constructing the invoker with new references its constructor for this closed type,
            // not only its Invoke methods.
            invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Equality stub for Barnacle. The locals check and check2 differ only in name, which keeps
        /// the two operands apart.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void Barnacle_op_Equality()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            UnityEngine.Object check2;
            check2 = default(UnityEngine.Object);
            _ = check == check2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // Passing check and check2 after the null target gives the invoker as many operands as
            // the two-operand type declares.
            invoker.Invoke(null, check, check2);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Inequality stub for Barnacle. Like every stub here it is public and static, so reaching
        /// it needs no instance of AotStubs.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void Barnacle_op_Inequality()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            UnityEngine.Object check2;
            check2 = default(UnityEngine.Object);
            _ = check != check2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check, check2);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Conversion stub for BarnacleDetector. The (bool) cast calls the implicit operator at a
        /// point where nothing else demands a bool, since the discard accepts any value.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void BarnacleDetector_op_Implicit()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            _ = (bool)check;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Equality stub for BarnacleDetector. The comparison is written with ==; Equals or
        /// ReferenceEquals would not reach Unity's op_Equality.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void BarnacleDetector_op_Equality()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            UnityEngine.Object check2;
            check2 = default(UnityEngine.Object);
            _ = check == check2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check, check2);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Inequality stub for BarnacleDetector. != is written directly, so op_Inequality itself is
        /// referenced and not a negated ==.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void BarnacleDetector_op_Inequality()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            UnityEngine.Object check2;
            check2 = default(UnityEngine.Object);
            _ = check != check2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check, check2);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Conversion stub for BarnaclePiece. The null operand sends Unity's conversion down its
        /// null path, returning false, though nothing reads the value.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void BarnaclePiece_op_Implicit()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            _ = (bool)check;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Equality stub for BarnaclePiece. The invoker's first call passes two operands and the
        /// second passes none, so both call forms of the two-operand invoker are referenced.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void BarnaclePiece_op_Equality()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            UnityEngine.Object check2;
            check2 = default(UnityEngine.Object);
            _ = check == check2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check, check2);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Inequality stub for BarnaclePiece. It shares its invoker type with the equality stub;
        /// only the != line differs.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void BarnaclePiece_op_Inequality()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            UnityEngine.Object check2;
            check2 = default(UnityEngine.Object);
            _ = check != check2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check, check2);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Conversion stub for MushroomJoint. PreserveAttribute sits on the method itself, so the
        /// method is kept whether or not the linker finds a caller for it.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void MushroomJoint_op_Implicit()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            _ = (bool)check;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Equality stub for MushroomJoint, repeating the two-operand pattern with null check and
        /// check2, giving true.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void MushroomJoint_op_Equality()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            UnityEngine.Object check2;
            check2 = default(UnityEngine.Object);
            _ = check == check2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check, check2);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Inequality stub for MushroomJoint. With null on both sides, != yields false.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void MushroomJoint_op_Inequality()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            UnityEngine.Object check2;
            check2 = default(UnityEngine.Object);
            _ = check != check2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check, check2);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Conversion stub for Clod. It references the implicit bool conversion and
        /// StaticFunctionInvoker&lt;UnityEngine.Object, bool&gt;, with one operand type followed by
        /// the result type.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void Clod_op_Implicit()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            _ = (bool)check;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Equality stub for Clod. Swapping check and check2 would not change the result, because
        /// both are null and Unity's == is symmetric for them.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void Clod_op_Equality()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            UnityEngine.Object check2;
            check2 = default(UnityEngine.Object);
            _ = check == check2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check, check2);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Inequality stub for Clod, keeping != and the same two-operand invoker instantiation as
        /// the equality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void Clod_op_Inequality()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            UnityEngine.Object check2;
            check2 = default(UnityEngine.Object);
            _ = check != check2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check, check2);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void ClothSound_op_Implicit()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            _ = (bool)check;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Equality stub for ClothSound. Both locals come from default(UnityEngine.Object), so no
        /// scene object or asset is touched.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void ClothSound_op_Equality()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            UnityEngine.Object check2;
            check2 = default(UnityEngine.Object);
            _ = check == check2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check, check2);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Inequality stub for ClothSound, following the same three steps: direct != on two nulls,
        /// invoker construction, then both Invoke forms.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void ClothSound_op_Inequality()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            UnityEngine.Object check2;
            check2 = default(UnityEngine.Object);
            _ = check != check2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check, check2);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Conversion stub for CursorMoveDetector. If this method is renamed, the attribute still
        /// keeps it; what must not change is the conversion and the invoker type it references.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void CursorMoveDetector_op_Implicit()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            _ = (bool)check;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Equality stub for CursorMoveDetector, pairing a direct == with the invoker whose type
        /// arguments are two UnityEngine.Object operands and a bool result.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void CursorMoveDetector_op_Equality()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            UnityEngine.Object check2;
            check2 = default(UnityEngine.Object);
            _ = check == check2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check, check2);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Inequality stub for CursorMoveDetector. The null-versus-null comparison yields false and
        /// is dropped by the discard.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void CursorMoveDetector_op_Inequality()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            UnityEngine.Object check2;
            check2 = default(UnityEngine.Object);
            _ = check != check2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check, check2);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Conversion stub for ConditionalLeafHandler. The discard keeps the cast as a statement; a
        /// bare cast expression on its own is not a valid C# statement.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void ConditionalLeafHandler_op_Implicit()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            _ = (bool)check;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Equality stub for ConditionalLeafHandler. It uses UnityEngine.Object operands as every
        /// equality stub here does, so the operator reached is Unity's base overload.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void ConditionalLeafHandler_op_Equality()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            UnityEngine.Object check2;
            check2 = default(UnityEngine.Object);
            _ = check == check2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check, check2);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Inequality stub for ConditionalLeafHandler, the last of its triple; together the three
        /// cover conversion, equality and inequality for the name.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void ConditionalLeafHandler_op_Inequality()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            UnityEngine.Object check2;
            check2 = default(UnityEngine.Object);
            _ = check != check2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check, check2);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Conversion stub for DestroyMeshes. Despite the name, the body destroys nothing; it only
        /// converts a null UnityEngine.Object to bool and builds an invoker.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void DestroyMeshes_op_Implicit()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            _ = (bool)check;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Equality stub for DestroyMeshes. == between two nulls returns true through Unity's
        /// overload.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void DestroyMeshes_op_Equality()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            UnityEngine.Object check2;
            check2 = default(UnityEngine.Object);
            _ = check == check2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check, check2);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Inequality stub for DestroyMeshes. Its != and invoker lines match every other inequality
        /// stub in this class.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void DestroyMeshes_op_Inequality()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            UnityEngine.Object check2;
            check2 = default(UnityEngine.Object);
            _ = check != check2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check, check2);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Conversion stub for FallingLeaf, keeping the implicit conversion and the one-operand
        /// invoker with both Invoke call forms.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void FallingLeaf_op_Implicit()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            _ = (bool)check;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Equality stub for FallingLeaf. The invoker is built from a null MethodInfo, like every
        /// invoker in these stubs.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void FallingLeaf_op_Equality()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            UnityEngine.Object check2;
            check2 = default(UnityEngine.Object);
            _ = check == check2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check, check2);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Inequality stub for FallingLeaf. The two operands go to Invoke after the null target,
        /// the same order as in the direct != line.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void FallingLeaf_op_Inequality()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            UnityEngine.Object check2;
            check2 = default(UnityEngine.Object);
            _ = check != check2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check, check2);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Conversion stub for Leaf. The local has no initializer on its declaration; the next line
        /// assigns it before use, as C# requires for locals.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void Leaf_op_Implicit()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            _ = (bool)check;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Equality stub for Leaf, covering == through both the direct operator and the two-operand
        /// invoker.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void Leaf_op_Equality()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            UnityEngine.Object check2;
            check2 = default(UnityEngine.Object);
            _ = check == check2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check, check2);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Inequality stub for Leaf. With two nulls, != returns false, and that result is
        /// discarded.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void Leaf_op_Inequality()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            UnityEngine.Object check2;
            check2 = default(UnityEngine.Object);
            _ = check != check2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check, check2);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Conversion stub for Moss. The bool result of the cast goes to the discard, so no local
        /// holds it and no extra unused-variable warning arises.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void Moss_op_Implicit()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            _ = (bool)check;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Equality stub for Moss, in the same two-local, two-operand shape as the other equality
        /// stubs.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void Moss_op_Equality()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            UnityEngine.Object check2;
            check2 = default(UnityEngine.Object);
            _ = check == check2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check, check2);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Inequality stub for Moss. The != reference and the shared two-operand invoker
        /// instantiation are what it adds to the build.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void Moss_op_Inequality()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            UnityEngine.Object check2;
            check2 = default(UnityEngine.Object);
            _ = check != check2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check, check2);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Conversion stub for Tree. The name refers to a type, but the body only touches
        /// UnityEngine.Object and the invoker closed over it.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void Tree_op_Implicit()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            _ = (bool)check;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Equality stub for Tree. Both operands are default(UnityEngine.Object), which is null, so
        /// == returns true.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void Tree_op_Equality()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            UnityEngine.Object check2;
            check2 = default(UnityEngine.Object);
            _ = check == check2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check, check2);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Inequality stub for Tree, referencing != and the invoker with its two call forms.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void Tree_op_Inequality()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            UnityEngine.Object check2;
            check2 = default(UnityEngine.Object);
            _ = check != check2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check, check2);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Conversion stub for VanishingLeaf. The conversion of a null operand returns false, and
        /// the invoker is then built and called regardless.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void VanishingLeaf_op_Implicit()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            _ = (bool)check;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Equality stub for VanishingLeaf, with the same locals, operator and invoker type as each
        /// equality stub above.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void VanishingLeaf_op_Equality()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            UnityEngine.Object check2;
            check2 = default(UnityEngine.Object);
            _ = check == check2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check, check2);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Inequality stub for VanishingLeaf. Unity's != on two nulls yields false.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void VanishingLeaf_op_Inequality()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            UnityEngine.Object check2;
            check2 = default(UnityEngine.Object);
            _ = check != check2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check, check2);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Conversion stub for MouseMoveDetector, the last type covered here. Like the others it
        /// needs PreserveAttribute to survive stripping.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void MouseMoveDetector_op_Implicit()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            _ = (bool)check;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Equality stub for MouseMoveDetector, referencing == and the two-operand invoker with and
        /// without operands.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void MouseMoveDetector_op_Equality()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            UnityEngine.Object check2;
            check2 = default(UnityEngine.Object);
            _ = check == check2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check, check2);
            invoker.Invoke(null);
        }

#pragma warning restore 0168

        /// <summary>
        /// Inequality stub for MouseMoveDetector, closing the class. The restore after it returns
        /// warning 0168 to normal for the rest of the file.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
#pragma warning disable 0168
        public static void MouseMoveDetector_op_Inequality()
        {
            UnityEngine.Object check;
            check = default(UnityEngine.Object);
            UnityEngine.Object check2;
            check2 = default(UnityEngine.Object);
            _ = check != check2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker;
            invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            invoker.Invoke(null, check, check2);
            invoker.Invoke(null);
        }

#pragma warning restore 0168
    }
}
