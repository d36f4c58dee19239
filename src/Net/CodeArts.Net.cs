using System;
using System.Net;

namespace CodeArts.Net
{
    /// <summary>
    /// 支持尝试的请求对象。
    /// </summary>
    public interface ITryRequestable : ICatchRequestable, IRequestable<string>, ICastRequestable
    {
        /// <summary>
        /// 尝试。
        /// </summary>
        /// <param name="catchError">尝试过程中如果出现轻微错误则触发的回调。</param>
        /// <returns>支持尝试的请求对象</returns>
        ICatchRequestable Catch(Action<WebException> catchError);

        /// <summary>
        /// 尝试。
        /// </summary>
        /// <param name="catchError">尝试过程中如果出现轻微错误则触发的回调。返回请求响应数据。</param>
        /// <returns>支持尝试的请求对象</returns>
        ICatchRequestable Catch(Func<WebException, string> catchError);
    }

    /// <summary>
    /// 请求对象。
    /// </summary>
    /// <typeparam name="T">响应数据类型。</typeparam>
    public interface IRequestable<T>
    {
        /// <summary>
        /// 发送 GET 请求。
        /// </summary>
        /// <returns>响应数据。</returns>
        T Get();
    }

    /// <summary>
    /// 支持捕获错误的请求对象。
    /// </summary>
    public interface ICatchRequestable : IRequestable<string>
    {
    }

    /// <summary>
    /// 支持转换的请求对象。
    /// </summary>
    public interface ICastRequestable
    {
    }
}
