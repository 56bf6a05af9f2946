/*
 * Runs a component's work as a background task inside Grasshopper's two-phase solve and caches
 * each result under its input. In the pre-solve pass SolveInstance gathers inputs and queues a
 * task. In the following pass it takes the finished (input, result) pair, writes the outputs and
 * stores the result in the cache. On a cache hit CreateTask skips the work; when no queued result
 * exists, the task is built and waited on in place. Subclasses supply the input collection, the
 * async work and the output writing.
 */
using Grasshopper.Kernel;
using log4net;
using Quariro.Net.Abstractions.RhinoWrappers;
using Quariro.Net.GH.Quariro.Services;
using System;
using System.Reflection;
using System.Threading.Tasks;

namespace Quariro.Net.GH.Quariro.Components;

public abstract class CaltalorTaskCapableComponent<Input, Result> : GH_TaskCapableComponent<(Input, Result)>
{
    private readonly IComponentCache<Result> Cache;
    private readonly IRhinoApp RhinoApp;
    
    public CaltalorTaskCapableComponent(string name, string description, PluginInfo.PluginTabs tab) : this(name, description, tab, new ComponentCache<Result>(), new RhinoApp())
    {
    }
    
    public CaltalorTaskCapableComponent(string name, string description, PluginInfo.PluginTabs tab, IComponentCache<Result> cache, IRhinoApp rhinoApp) : 
        base(name, name, description, PluginInfo.PluginName, tab.ToString())
    {
        Cache = cache;
        RhinoApp = rhinoApp;
    }

    public override GH_Exposure Exposure => GH_Exposure.hidden;

    protected override void SolveInstance(IGH_DataAccess DA)
    {
        if (InPreSolve)
        {
            logger.Debug("In presolve");

            // Get inputs
            var input = CollectInputParams(DA);
            
            // Without input, no task is queued for this iteration.
            if (input == null)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Failed to collect input");

                return;
            }

            TaskList.Add(CreateTask(input));
            
            logger.Debug("Added task in presolve");

            return;
        }

        // A default pair comes back when the task threw, and its null result skips both output and
        // caching.
        var (solvedInput, result) = CollectOutputResults(DA);

        if (result != null)
        {
            SetOutput(result, DA);

            // Results are cached only when Rhino is not running headless.
            if (!RhinoApp.IsRunningHeadless)
            {
                Cache.SetCache(solvedInput, result);
            }
        }
    } 

    /// <summary>
    /// A cache hit gives an already completed task, so no background work starts. Otherwise
    /// PerformAction runs on the thread pool, and the input is paired with its result so the solve
    /// pass can cache it under that same key.
    /// </summary>
    private Task<(Input, Result)> CreateTask(Input input)
    {
        if (Cache.GetCache(input, out var result))
        {
            return Task.FromResult((input, result));
        }

        return Task.Run(async () =>
        {
            var result = await this.PerformAction(input);

            return (input, result);
        });
    }

    private (Input Input, Result Result) CollectOutputResults(IGH_DataAccess DA)
    {
        try
        {
            logger.Debug("Collecting output results");

            // This is false when no queued result exists, such as when tasks are disabled. The
            // work then runs here and blocks the calling thread until it finishes.
            if (!GetSolveResults(DA, out var results))
            {
                logger.Debug("Solving task here and now synchronously");
                
                WarnOnNotUsingParallelComputing();
                
                var task = CreateTask(CollectInputParams(DA));

                task.Wait();
                
                results = task.Result;
            }

            logger.Debug("Successfully got results");

            return results;
        }
        catch (AggregateException aex)
        {
            logger.Debug("Received task AggregateException", aex);

            foreach (var ex in aex.InnerExceptions)
            {
                AddTaskExceptionMessage(ex);
            }

            return default;
        }
    }

    private void WarnOnNotUsingParallelComputing()
    {
        if (UseTasks)
        {
            return;
        }
        
        logger.Debug("Component is not using parallel computing");
                    
        AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "Disabling parallel computing can lead to dead-locking the document, please enable it");
    }

    protected virtual void AddTaskExceptionMessage(Exception exception)
    {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, exception.Message);
    }

    protected abstract Input CollectInputParams(IGH_DataAccess DA);

    protected abstract ValueTask<Result> PerformAction(Input input);

    protected abstract void SetOutput(Result result, IGH_DataAccess DA);

    private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
}
