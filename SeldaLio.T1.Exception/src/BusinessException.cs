namespace SeldaLio.T1.Exception
{
    /// <summary>
    /// A business rule failure, carrying its message id ("x0000006", "x0000007", ...) as Message.
    /// </summary>
    public class BusinessException : System.Exception
    {
        public BusinessException(string code)
            : base(code)
        {
        }
    }
}
