/*
 * Combines coroutine-driven futures: Unwrap flattens a future of a future, and Sequence collects
 * many futures into one future list. Each public method wraps a private iterator in a new Future.
 * The iterator re-yields every step of each awaited Wait enumerator, then sets the promise's
 * Result.
 */
using System.Collections;
using System.Collections.Generic;

public static class FutureExtension {
    static IEnumerator UnwrapFunc<T>(Future<Future<T>> future, Promise<T> promise) where T : class {
        {
            var e = future.Wait();
            while (e.MoveNext ()) {
                yield return e.Current;
            }
        }
        var innerFuture = future.Result;
        {
            var e = innerFuture.Wait();
            while (e.MoveNext ()) {
                yield return e.Current;
            }
        }
        promise.Result = innerFuture.Result;
    }

    public static Future<T> Unwrap<T>(this Future<Future<T>> future) where T : class {
        return new Future<T>(promise => UnwrapFunc(future, promise));
    }

    static IEnumerator SequenceFunc<T>(IEnumerable<Future<T>> futures,
                                       Promise<List<T>> promise) where T : class {
        var result = new List<T>();
        // Futures are waited on one at a time in input order, so results keep that order, and an
        // empty input yields an empty list.
        foreach (var future in futures) {
            var e = future.Wait();
            while (e.MoveNext ()) {
                yield return e.Current;
            }
            result.Add(future.Result);
        }
        promise.Result = result;
    }

    public static Future<List<T>> Sequence<T>(this IEnumerable<Future<T>> futures) where T : class {
        return new Future<List<T>>(
            promise => SequenceFunc(futures, promise));
    }
}
