#if !PHALANGER
using PHP.Core;
using PHP.Core.Reflection;

namespace PHP.Dynamic
{
    public sealed class Big_int
    {
        private Big_int() { }
        
        #region bigint lib functions
        public static object bi_from_str(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_from_str", stack, null) ?? false;
        }
        public static object bi_to_str(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_to_str", stack, null);
        }
        public static object bi_base_convert(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_base_convert", stack, null);
        }
        public static object bi_serialize(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_serialize", stack, null);
        }
        public static object bi_unserialize(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_unserialize", stack, null);
        }
        public static object bi_add(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_add", stack, null);
        }
        public static object bi_sub(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_sub", stack, null);
        }
        public static object bi_mul(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_mul", stack, null);
        }
        public static object bi_div(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_div", stack, null);
        }
        public static object bi_muladd(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_muladd", stack, null);
        }
        public static object bi_sqr(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_sqr", stack, null);
        }
        public static object bi_abs(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_abs", stack, null);
        }
        public static object bi_neg(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_neg", stack, null);
        }
        public static object bi_inc(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_inc", stack, null);
        }
        public static object bi_dec(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_dec", stack, null);
        }
        public static object bi_is_zero(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_is_zero", stack, null);
        }
        public static object bi_is_one(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_is_one", stack, null);
        }
        public static object bi_sign(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_sign", stack, null);
        }
        public static object bi_cmp(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_cmp", stack, null);
        }
        public static object bi_cmp_abs(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_cmp_abs", stack, null);
        }
        public static object bi_or(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_or", stack, null);
        }
        public static object bi_and(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_and", stack, null);
        }
        public static object bi_xor(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_xor", stack, null);
        }
        public static object bi_andnot(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_andnot", stack, null);
        }
        public static object bi_bit_len(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_bit_len", stack, null);
        }
        public static object bi_bit1_cnt(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_bit1_cnt", stack, null);
        }
        public static object bi_lshift(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_lshift", stack, null);
        }
        public static object bi_rshift(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_rshift", stack, null);
        }
        public static object bi_set_bit(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_set_bit", stack, null);
        }
        public static object bi_clr_bit(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_clr_bit", stack, null);
        }
        public static object bi_inv_bit(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_inv_bit", stack, null);
        }
        public static object bi_test_bit(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_test_bit", stack, null);
        }
        public static object bi_scan0_bit(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_scan0_bit", stack, null);
        }
        public static object bi_scan1_bit(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_scan1_bit", stack, null);
        }
        public static object bi_hamming_distance(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_hamming_distance", stack, null);
        }
        public static object bi_subint(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_subint", stack, null);
        }
        public static object bi_addmod(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_addmod", stack, null);
        }
        public static object bi_submod(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_submod", stack, null);
        }
        public static object bi_mulmod(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_mulmod", stack, null);
        }
        public static object bi_divmod(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_divmod", stack, null);
        }
        public static object bi_powmod(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_powmod", stack, null);
        }
        public static object bi_factmod(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_factmod", stack, null);
        }
        public static object bi_absmod(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_absmod", stack, null);
        }
        public static object bi_invmod(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_invmod", stack, null);
        }
        public static object bi_sqrmod(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_sqrmod", stack, null);
        }
        public static object bi_cmpmod(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_cmpmod", stack, null);
        }
        public static object bi_sqrt(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_sqrt", stack, null);
        }
        public static object bi_sqr_rem(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_sqr_rem", stack, null);
        }
        public static object bi_gcd(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_gcd", stack, null);
        }
        public static object bi_gcd_extended(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_gcd_extended", stack, null);
        }
        public static object bi_is_prime(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_is_prime", stack, null);
        }
        public static object bi_next_prime(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_next_prime", stack, null);
        }
        public static object bi_div_extended(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_div_extended", stack, null);
        }
        public static object bi_rand(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_rand", stack, null);
        }
        public static object bi_miller_test(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_miller_test", stack, null);
        }
        public static object bi_jacobi(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_jacobi", stack, null);
        }
        public static object bi_fact(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_fact", stack, null);
        }
        public static object bi_pow(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_pow", stack, null);
        }
        public static object bi_info(object instance, PhpStack stack)
        {
            return Externals.InvokeFunctionDynamic("php_big_int", "bi_info", stack, null);
        }
        #endregion
    }
}
#endif
