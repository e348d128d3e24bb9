namespace sollaren.Module.services.taskToThread;

public class TaskToThreadService
{
    /// <summary>
    /// Blocks the calling thread until the async function finishes, polling every 250 ms.
    /// An exception from the function is thrown again to the caller.
    /// </summary>
    public void RunTaskInThread<TP1>(Func<TP1,Task> asyncFuncton, TP1 parameter1)
    {
        bool isDone = false;
        var task = Task.Run(async () =>
        {
            try
            {
                await asyncFuncton(parameter1);
            }
            finally
            {
                isDone = true;
            }
        });
 
        // Wait for the background task to complete
        while (!isDone)
        {
            Thread.Sleep(250); // Check every 250ms
        }

        task.GetAwaiter().GetResult();
    }

}
