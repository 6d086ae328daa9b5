using System.Runtime.CompilerServices;

namespace Garvavik.Threading {
    /// <summary>
    /// Contract for work run on a System.Threading thread.
    /// </summary>
    public interface IThreadWorkerObject {
        /// <summary>
        /// Work that is designed to run directly off a thread provided by System.Threading.
        /// </summary>
        void ExecuteThreadedWork();

        /// <summary>
        /// Deprecated not yet fully implemented, once done should alert the Threading system that our work 
        /// in <see cref="ExecuteThreadedWork"/> should be jettisoned.
        /// </summary>
        void AbortThreadedWork();
    }

    /// <summary>
    /// Event triggered when a multiworker array finishes computing.
    /// </summary>
    /// <typeparam name="T">Type of array.</typeparam>
    /// <param name="workLoad">Workload to process.</param>
    public delegate void MultithreadedWorkloadComplete<T>(T[] workLoad);

    /// <summary>
    /// Event triggered when a multiworker array package, a contiguous slab of that array, finishes computing.
    /// </summary>
    /// <typeparam name="T">Type of array.</typeparam>
    /// <param name="workLoad">Workload being computed.</param>
    /// <param name="firstIndex">First index of array this package is completing a job for.</param>
    /// <param name="lastIndex">Last index of array thie package is completing a job for.</param>
    public delegate void MultithreadedWorkloadPackageComplete<T>(T[] workLoad, int firstIndex, int lastIndex);

    /// <summary>
    /// Delegate triggered when we queue a piece of work to be done entirely on a single thread.
    /// </summary>
    public delegate void ThreadDispatchDelegate();

    /// <summary>
    /// Delegate triggered when we queue a piece of work to be done entirely on a single thread, with an extra arguement.
    /// </summary>
    /// <param name="arg">Extra arguement to pass to complex execution.</param>
    public delegate void ThreadDispatchDelegateArg(object arg);

    /// <summary>
    /// Delegate triggered when we queue a piece of work to be done entirely on a single thread, with an extra arguement and a return.
    /// </summary>
    /// <param name="arg">Extra arguement to pass to complex execution.</param>
    /// <returns>Return of thread process.</returns>
    public delegate object ThreadDispatchDelegateArgReturn(object arg);

    /// <summary>
    /// Delegate triggered when we queue a piece of work to be done entirely on a single thread, that return a value to trhe calling thread.
    /// </summary>
    /// <returns>Return value of multithreaded delegate.</returns>
    public delegate object ThreadDispatchDelegateReturn();

    /// <summary>
    /// Event triggered when a IThreadedWork object finishes.
    /// </summary>
    /// <param name="finishedObjects">Collection of finished objects.</param>
    public delegate void ThreadPoolSchedulerEvent(IThreadWorkerObject[] finishedObjects);

    /// <summary>
    /// Event triggered when a threadworker finishes without using the offload system.
    /// </summary>
    /// <param name="finishedObject">Thread worker that finished.</param>
    public delegate void ThreadedWorkCompleteEvent(IThreadWorkerObject finishedObject);
}

namespace Garvavik.Threading.Internal {
    /// <summary>
    /// Applies a piece of work from a provided array, with a provided extra arguement. 
    /// </summary>
    /// <typeparam name="T">Type of array to execute work on.</typeparam>
    /// <param name="workload">Workload to execute work on.</param>
    /// <param name="workloadIndex">Index this workload was executed on.</param>
    /// <param name="extraArgument">Extra arguement given to the executor.</param>
    public delegate void ThreadWorkloadExecutorArgIndexed<T>( T workload, int workloadIndex, object extraArgument );

    /// <summary>
    /// Applies a piece of work from a provided array, with a provided extra arguement. 
    /// </summary>
    /// <typeparam name="T">Type of array to execute work on.</typeparam>
    /// <param name="workload">Workload to execute work on.</param>
    /// <param name="extraArgument">Extra arguement given to the executor.</param>
    public delegate void ThreadWorkloadExecutorArg<T>( T workload, object extraArgument );

    /// <summary>
    /// Applies a piece of work from a provided array. 
    /// </summary>
    /// <typeparam name="T">Type of array to execute work on.</typeparam>
    /// <param name="workload">Workload to execute work on.</param>
    /// <param name="workloadIndex">Index this workload was executed on.</param>
    public delegate void ThreadWorkloadExecutorIndexed<T>( T workload, int workloadIndex );

    /// <summary>
    /// Applies a piece of work from a provided array. 
    /// </summary>
    /// <typeparam name="T">Type of array to execute work on.</typeparam>
    /// <param name="workload">Workload to execute work on.</param>
    public delegate void ThreadWorkloadExecutor<T>( T workload );
}
