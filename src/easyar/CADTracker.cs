using System;
using System.Collections.Generic;


namespace easyar
{
    /// <summary>
    /// <para xml:lang="en">Tracker result of CADTracker.</para>
    /// <para xml:lang="zh">对象追踪器输出结果.</para>
    /// </summary>
    public class CADTrackerResult : TargetTrackerResult
    {
        /// <summary>
        /// There is no public constructor. Results exist only as wrappers around native handles.
        /// </summary>
        internal CADTrackerResult(IntPtr cdata, Action<IntPtr> deleter, Retainer retainer)
            : base(cdata, deleter, retainer)
        {
        }
        /// <summary>
        /// Retains before wrapping, so a cloned result stays valid after this one is disposed.
        /// </summary>
        protected override object CloneObject()
        {
            var rawptr = IntPtr.Zero;
            if (retainer_ != null) { retainer_(cdata, out rawptr); }
            return new CADTrackerResult(rawptr, deleter_, retainer_);
        }
        public new CADTrackerResult Clone() { return (CADTrackerResult)CloneObject(); }


        /// <summary>
        /// <para xml:lang="en">Target instaneces list.</para>
        /// <para xml:lang="zh">跟踪目标实例列表.</para>
        /// </summary>
        public override List<TargetInstance> targetInstances()
        {
            using (var __autorelease = new Detail.AutoRelease())
            {
                IntPtr Return = default(IntPtr);
                Detail.easyar_CADTrackerResult_targetInstances(cdata, out Return);
                return Detail.ListOfTargetInstance_from_c(__autorelease, Return);
            }
        }
        /// <summary>
        /// Replaces the whole instance list. The converted list belongs to __autorelease, so the
        /// native call must stay in the using block.
        /// </summary>
        public override void setTargetInstances(List<TargetInstance> instances)
        {
            using (var __autorelease = new Detail.AutoRelease())
            {
                Detail.easyar_CADTrackerResult_setTargetInstances(cdata, Detail.ListOfTargetInstance_to_c(__autorelease, instances));
            }
        }
    }


    /// <summary>
    /// <para xml:lang="en">A tracker to track CAD target.</para>
    /// <para xml:lang="zh">追踪包含CAD模型的物体的追踪器.</para>
    /// </summary>
    public class CADTracker : RefBase
    {

        /// <summary>
        /// There is no public constructor. create() is the way to get a tracker.
        /// </summary>
        internal CADTracker(IntPtr cdata, Action<IntPtr> deleter, Retainer retainer)
            : base(cdata, deleter, retainer)
        {
        }
        /// <summary>
        /// Each clone holds its own retained reference, and each is released by its own Dispose.
        /// </summary>
        protected override object CloneObject()
        {
            var rawptr = IntPtr.Zero;
            if (retainer_ != null) { retainer_(cdata, out rawptr); }
            return new CADTracker(rawptr, deleter_, retainer_);
        }
        public new CADTracker Clone() { return (CADTracker)CloneObject(); }


        /// <summary>
        /// <para xml:lang="en">Returns whether the CADTracker is available in the current platform.</para>
        /// <para xml:lang="zh">返回该特定系统下是否支持 CADTracker.</para>
        /// </summary>
        public static bool isAvailable()
        {
            using (new Detail.AutoRelease())
            {
                // Static and needs no handle. Check it before create() where the platform may lack
                // the tracker.
                return Detail.easyar_CADTracker_isAvailable();
            }
        }
        /// <summary>
        /// Input end of the tracker in the frame pipeline. outputFrameSource is the matching output
        /// end.
        /// </summary>
        public virtual FeedbackFrameSink feedbackFrameSink()
        {
            using (new Detail.AutoRelease())
            {
                IntPtr Return = default(IntPtr);
                Detail.easyar_CADTracker_feedbackFrameSink(cdata, out Return);
                return Detail.Object_from_c<FeedbackFrameSink>(Return, Detail.easyar_FeedbackFrameSink__typeName);
            }
        }
        public virtual OutputFrameSource outputFrameSource()
        {
            using (new Detail.AutoRelease())
            {
                IntPtr Return = default(IntPtr);
                Detail.easyar_CADTracker_outputFrameSource(cdata, out Return);
                return Detail.Object_from_c<OutputFrameSource>(Return, Detail.easyar_OutputFrameSource__typeName);
            }
        }
        /// <summary>
        /// <para xml:lang="en">Create a CADTracker.</para>
        /// <para xml:lang="zh">创建对象追踪器实例.</para>
        /// </summary>
        public static CADTracker create()
        {
            using (new Detail.AutoRelease())
            {
                IntPtr Return = default(IntPtr);
                Detail.easyar_CADTracker_create(out Return);
                return Detail.Object_from_c<CADTracker>(Return, Detail.easyar_CADTracker__typeName);
            }
        }
        /// <summary>
        /// <para xml:lang="en">Start the CADTracker to start the tracking thread. You can start  the tracking thread before requesting image tracking. And thus, start the computer vision perception and image tracking separately. CADTracker::stop method is called to stop the tracking thread.</para>
        /// <para xml:lang="zh">启动一个物体追踪对象以便开始追踪线程. 你可以在请求进行图像检测和跟踪之前便启动追踪线程. 由此，可以把计算机视觉感知与图像追踪两个阶段分开进行. 可以调用CADTracker::stop方法终止追踪线程.</para>
        /// <para xml:lang="ja">CADTrackerによって追跡を開始します。 イメージのオブジェクトの認識・追跡リクエストの前に、認識・追跡などを行うスレッドを開始できます。 これにより、コンピュータビジョンの認識と画像の追跡を別々に開始できます。 認識・追跡スレッドを停止するには、CADTracker::stopメソッドを呼び出します。</para>
        /// </summary>
        public virtual bool start()
        {
            using (new Detail.AutoRelease())
            {
                // The bool comes from native code. stop() and close() report nothing, so this is
                // the only result a caller sees.
                return Detail.easyar_CADTracker_start(cdata);
            }
        }
        /// <summary>
        /// <para xml:lang="en">Stop the tracking thread.</para>
        /// <para xml:lang="zh">终止追踪线程.</para>
        /// <para xml:lang="ja">認識・追跡スレッドを停止します。</para>
        /// </summary>
        public virtual void stop()
        {
            using (new Detail.AutoRelease())
            {
                Detail.easyar_CADTracker_stop(cdata);
            }
        }
        /// <summary>
        /// <para xml:lang="en">Abandon all the post operations.</para>
        /// <para xml:lang="zh">放弃所有后续操作.</para>
        /// <para xml:lang="ja">次の操作がすべて排除されます。</para>
        /// </summary>
        public virtual void close()
        {
            using (new Detail.AutoRelease())
            {
                // close does not release the managed wrapper's native reference. Dispose is still
                // needed. Pending load and unload callbacks receive false.
                Detail.easyar_CADTracker_close(cdata);
            }
        }
        /// <summary>
        /// <para xml:lang="en">Load a target to the system. The system needs to load the target in order to detect and track it.
        /// if operation successful, callback.Invoke would be called with parameter (target, true)
        /// if operation fail, callback.Invoke would be called with parameter (target, false)
        /// if tracker is closed before operation finished, callback.Invoke would be called with the parameter (target, false).</para>
        /// <para xml:lang="zh">加载跟踪目标到系统, 只有加载的目标才能被检测或识别.
        /// 如果操作成功, 则以(target, true)为参数调用callback.Invoke.
        /// 如果操作失败, 则以(target, false)为参数调用callback.Invoke.
        /// 如果操作完成之前关闭了跟踪器, 则以(target, false)为参数调用callback.Invoke.</para>
        /// <para xml:lang="ja">システムへのターゲットを読み込んで、そしてターゲットを検出・追跡したいです。
        /// 操作が成功した場合、(target, true)をパラメータとしてcallback.Invokeを呼び出します。
        /// 操作が失敗した場合、(target, false)をパラメータとしてcallback.Invokeを呼び出します。
        /// 操作が完了する前にトラッカーが閉じられたら、(target, false)をパラメータとしてcallback.Invokeを呼び出します。</para>
        /// </summary>
        public virtual void loadTarget(Target target, CallbackScheduler callbackScheduler, Action<Target, bool> callback)
        {
            using (new Detail.AutoRelease())
            {
                // target and callbackScheduler are read through cdata, so null or disposed
                // arguments throw before the request is made. The callback becomes a native
                // functor run through callbackScheduler.
                Detail.easyar_CADTracker_loadTarget(cdata, target.cdata, callbackScheduler.cdata, Detail.FunctorOfVoidFromTargetAndBool_to_c(callback));
            }
        }
        /// <summary>
        /// <para xml:lang="en">Unload a target from the system. If we have no need to track the target anymore, we can unload it.
        /// callback is nullable.
        /// if operation successful, callback.Invoke would be called with parameter (target, true)
        /// if operation fail, callback.Invoke would be called with parameter (target, false)
        /// if tracker is closed before operation finished, callback.Invoke would be called with the parameter (target, false).</para>
        /// <para xml:lang="zh">从系统中卸载跟踪目标, 如果有跟踪目标不再被需要, 可以卸载这些目标.
        /// callback可以填null.
        /// 如果操作成功, 则以(target, true)为参数调用callback.Invoke.
        /// 如果操作失败, 则以(target, false)为参数调用callback.Invoke.
        /// 如果操作完成之前关闭了跟踪器, 则以(target, false)为参数调用callback.Invoke.</para>
        /// <para xml:lang="ja">システムから特定のターゲットをアンロードします、もしターゲットがもうすでに必要としないことを判断した場合は、このメソッドを呼び出してアンロードすることができます。
        /// callbackはnullを入力できます。
        /// もし操作が成功した場合、(target, true)をパラメータとしてcallback.Invokeを呼び出します。
        /// もし操作が失敗した場合、(target, false)をパラメータとしてcallback.Invokeを呼び出します。
        /// もし操作が終了する前にクローズされたら、(target, false)をパラメータとしてcallback.Invokeを呼び出します。</para>
        /// </summary>
        public virtual void unloadTarget(Target target, CallbackScheduler callbackScheduler, Action<Target, bool> callback)
        {
            using (new Detail.AutoRelease())
            {
                // Same rules as loadTarget. Only callback may be null.
                Detail.easyar_CADTracker_unloadTarget(cdata, target.cdata, callbackScheduler.cdata, Detail.FunctorOfVoidFromTargetAndBool_to_c(callback ?? delegate { }));
            }
        }
        /// <summary>
        /// <para xml:lang="en">Get all target list that have loaded into this tracker. Listing all loaded targets are meaningful when you need to check which are already loaded as we don't prevent a target to be loaded more than once. You may, accidentally, load a target into the same or various trackers more than once, this function is useful in this situation.</para>
        /// <para xml:lang="zh">获取成功加载到跟踪器中的跟踪目标的列表. 需要知道之前加载过哪些目标时，通过该方法获取已经成功加载过的跟踪目标列表. 目前没有禁止重复加载跟踪目标. 可能存在意外地将目标重复加载到相同或不同的跟踪器中的情况，该方法有助于处理该情形.</para>
        /// <para xml:lang="ja">
        /// トラッカーにロードされたターゲットのリストを取得します。すでにロードされたターゲットをチェックする必要がある場合、ロードされたすべてのターゲットをリストすることは意味があります、私たちはターゲットが複数回ロードされることを妨げませんので。誤って、同じまたは複数のトラッカーにターゲットを複数回ロードした場合、この関数はこの状況で役立ちます。
        /// </para>
        /// </summary>
        public virtual List<Target> targets()
        {
            using (var __autorelease = new Detail.AutoRelease())
            {
                IntPtr Return = default(IntPtr);
                // The list is converted before __autorelease ends, so keep the call and conversion
                // in this block.
                Detail.easyar_CADTracker_targets(cdata, out Return);
                return Detail.ListOfTarget_from_c(__autorelease, Return);
            }
        }
    }

}
