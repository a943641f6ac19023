/*
 * An HTTP request that is started explicitly and is an enumerator, so it can be yielded from a
 * coroutine; it exposes progress, status, error and body, and is disposable.
 */
using System;
using System.Collections;
using System.IO;

namespace Belsavel.Core.API {

public interface IHttpRequest : IDisposable, IEnumerator {
	MemoryStream ByteStream { get; }
	byte[] Bytes { get; }
	string ErrorMessage { get; }
	int StatusCode { get; }
	bool HasError { get; }
	float Progress { get; }
	void Start();
}
}
