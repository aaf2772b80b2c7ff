using System;
using System.Collections;

/// <summary>
/// A result made by a coroutine body. The body runs once, the first time Wait is stepped; a later
/// Wait waits for that run to end. Result is what the body set on its promise.
/// </summary>
public class Future<T>
{
    private readonly Func<Promise<T>, IEnumerator> body;
    private readonly Promise<T> promise = new Promise<T>();
    private bool started;
    private bool done;

    public Future(Func<Promise<T>, IEnumerator> body)
    {
        this.body = body;
    }

    public T Result
    {
        get { return promise.Result; }
    }

    public IEnumerator Wait()
    {
        if (started)
        {
            while (!done)
            {
                yield return null;
            }
            yield break;
        }
        started = true;
        var e = body(promise);
        while (e.MoveNext())
        {
            yield return e.Current;
        }
        done = true;
    }

    /// <summary>A future of f applied to this one's result.</summary>
    public Future<U> Then<U>(Func<T, U> f)
    {
        return new Future<U>(promise => ThenFunc(f, promise));
    }

    private IEnumerator ThenFunc<U>(Func<T, U> f, Promise<U> promise)
    {
        var e = Wait();
        while (e.MoveNext())
        {
            yield return e.Current;
        }
        promise.Result = f(Result);
    }
}

public static class Future
{
    /// <summary>A future whose result is the value itself.</summary>
    public static Future<T> Single<T>(T value)
    {
        return new Future<T>(promise => SingleFunc(value, promise));
    }

    private static IEnumerator SingleFunc<T>(T value, Promise<T> promise)
    {
        promise.Result = value;
        yield break;
    }

    /// <summary>Waits for the three futures in turn, then gives f of their results.</summary>
    public static Future<R> WhenAllThen<A, B, C, R>(Future<A> a, Future<B> b, Future<C> c, Func<A, B, C, R> f)
    {
        return new Future<R>(promise => WhenAllThenFunc(a, b, c, f, promise));
    }

    private static IEnumerator WhenAllThenFunc<A, B, C, R>(Future<A> a, Future<B> b, Future<C> c, Func<A, B, C, R> f, Promise<R> promise)
    {
        foreach (var e in new[] { a.Wait(), b.Wait(), c.Wait() })
        {
            while (e.MoveNext())
            {
                yield return e.Current;
            }
        }
        promise.Result = f(a.Result, b.Result, c.Result);
    }
}
