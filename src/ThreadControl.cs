using System;
using System.Collections.Generic;
using System.Threading;

namespace ZZBox
{
    public delegate void Exec();    //定义没有参数没有返回值的Delagate

    public class ThreadControl
    {
        // 线程对象类
        protected internal class _myThread
        {
            public Guid ID { get; set; }    //给每个线程对象分配个唯一的ID，方便操作
            private Thread RunningThread { get; set; }  //线程对象
            public _myThread(Exec ts)
            {
                RunningThread = new Thread(new ThreadStart(ts));    //定义线程对象并把要委托的方法付给它执行
            }
            public void Start() //启动方法
            {
                RunningThread.Start();
            }
            public void Abort() //结束方法
            {
                RunningThread.Abort();  //调用线程的结束方法
            }
            public bool IsAlive //线程是否还在运行
            {
                get { return RunningThread.IsAlive; }
            }
        }
        /// <summary>
        /// Each started thread's Abort is added here, so one call reaches every thread started
        /// through this instance that still runs.
        /// </summary>
        private event Exec Terminating; //声明一个Terminating事件来触发当前所有运行对象的Abort方法
        protected List<_myThread> RunningThread { get; private set; }   //定义了一个线程队列用来存储所有线程对象
        public ThreadControl()
        {
            RunningThread = new List<_myThread>();  //初始化队列
        }

        ///<summary>
        ///开始新线程
        ///</summary>
        ///<param name="func">要跑的方法</param>
        public void NewThread(Exec func)
        {
            // Threads that have ended are dropped first, so the list and the event hold only the
            // threads that still run.
            foreach (_myThread _old in RunningThread.FindAll(delegate(_myThread t) { return !t.IsAlive; }))
            {
                Terminating -= new Exec(_old.Abort);
                RunningThread.Remove(_old);
            }
            _myThread _new = new _myThread(func);   //定义线程对象并把要开启的方法付给它
            Terminating += new Exec(_new.Abort);    //把对Terminating事件的触发付给线程对象的Abort方法
            RunningThread.Add(_new);    //将新生成的线程对象储存到队列
            _new.Start();   //调用线程对象的启动方法来真正开启线程
        }
        ///<summary>
        ///结束全部线程
        ///</summary>
        public void Terminate()
        {
            // The event stays null until the first NewThread, so this check avoids invoking a null
            // delegate.
            if (Terminating != null)
            {
                Terminating();  //如果有事件触发那么就执行，以免因为队列为空而没有线程对象
            }
        }
    }
}
