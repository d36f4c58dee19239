using System;

namespace CodeArts
{
    /// <summary>
    /// 延时请求处理。
    /// </summary>
    /// <typeparam name="TException">异常类型。</typeparam>
    public interface IDelayHandler<TException> : IHandler<TException> where TException : Exception
    {
        /// <summary>
        /// 延时毫秒值。
        /// </summary>
        /// <param name="e">异常。</param>
        /// <param name="times">重试次数。</param>
        /// <returns>延时毫秒值。</returns>
        int Delay(TException e, int times);
    }

    /// <summary>
    /// 请求处理。
    /// </summary>
    /// <typeparam name="TException">异常类型。</typeparam>
    public interface IHandler<TException> where TException : Exception
    {
        /// <summary>
        /// 处理之前。
        /// </summary>
        /// <param name="e">异常。</param>
        /// <param name="times">重试次数。</param>
        /// <returns>继续处理。</returns>
        bool CanDo(TException e, int times);
    }
}
