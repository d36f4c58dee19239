/*
 * Downloads a string from a URI, retrying after each WebException that the handler's CanDo
 * accepts. Each accepted failure goes first to the optional catch function, whose non-null result
 * ends Get. Otherwise Get sleeps for the handler's delay when the handler implements
 * IDelayHandler, then tries again. Catch replaces any earlier function and returns the same
 * instance.
 */
using System;
using System.Net;
using System.Threading;

namespace CodeArts.Net
{
    /// <summary>
    /// 支持尝试的请求。
    /// </summary>
    public class TryRequestable : ITryRequestable
    {
        private readonly string requestUri;
        private readonly IHandler<WebException> handler;
        private Func<WebException, string> catchError;

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="requestUri">请求地址。</param>
        /// <param name="handler">重试处理。</param>
        public TryRequestable(string requestUri, IHandler<WebException> handler)
        {
            this.requestUri = requestUri;
            this.handler = handler;
        }

        /// <inheritdoc />
        public ICatchRequestable Catch(Action<WebException> catchError) => this.Catch(e => { catchError(e); return null; });

        /// <inheritdoc />
        public ICatchRequestable Catch(Func<WebException, string> catchError)
        {
            this.catchError = catchError;
            return this;
        }

        /// <inheritdoc />
        public string Get()
        {
            // times counts attempts from 1; with CanDo as times < 3, the third failure is thrown.
            for (int times = 1; ; times++)
            {
                try
                {
                    using (var client = new WebClient())
                    {
                        return client.DownloadString(this.requestUri);
                    }
                }
                catch (WebException e) when (this.handler.CanDo(e, times))
                {
                    string result = this.catchError?.Invoke(e);
                    if (result != null)
                    {
                        return result;
                    }
                    if (this.handler is IDelayHandler<WebException> delayHandler)
                    {
                        Thread.Sleep(delayHandler.Delay(e, times));
                    }
                }
            }
        }
    }
}
