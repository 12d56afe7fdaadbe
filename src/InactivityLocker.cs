/*
 * Locks a Windows Forms application after a set time with no mouse movement or key presses.
 * Initialize stores the lock and unlock callbacks, creates a UI timer whose tick locks, hooks
 * input events on the form and every child control, and starts timing. Each input restarts the
 * countdown and, if locked, first runs the unlock callback. All state is static, so there is one
 * locker per process, and Initialize must run before ResetTimer.
 */
using System;
using System.Windows.Forms;

namespace BellaTor
{
    public static class InactivityLocker
    {
        /// <summary>
        /// Windows Forms timer, so Tick and the lock callback run on the UI thread; it stays null
        /// until Initialize runs, so ResetTimer called earlier throws.
        /// </summary>
        private static Timer _timer;
        private static Action _lockAction;
        private static Action _unlockAction;
        /// <summary>
        /// True from a lock until the next input or ResetTimer call; it keeps the unlock callback
        /// from running on input when nothing is locked.
        /// </summary>
        private static bool _isLocked = false;

        /// <summary>
        /// 初始化闲置锁定器
        /// </summary>
        /// <param name="mainForm">主窗体</param>
        /// <param name="timeoutMinutes">闲置时间（分钟）</param>
        /// <param name="lockAction">锁定时执行的操作</param>
        /// <param name="unlockAction">解锁时执行的操作</param>
        public static void Initialize(Form mainForm, int timeoutMinutes, Action lockAction = null, Action unlockAction = null)
        {
            // 设置锁定和解锁操作
            _lockAction = lockAction ?? DefaultLockAction;
            _unlockAction = unlockAction ?? DefaultUnlockAction;

            // 初始化计时器
            _timer = new Timer
            {
                Interval = timeoutMinutes * 60 * 1000 // 转换为毫秒
            };
            _timer.Tick += (s, e) => LockSystem();

            // 注册所有控件的事件
            WireUpEvents(mainForm);

            // 启动计时器
            ResetTimer();
        }

        /// <summary>
        /// 递归注册事件到所有控件和窗体
        /// </summary>
        private static void WireUpEvents(Control control)
        {
            // Removing first keeps a control that is wired again from getting a second handler.
            control.MouseMove -= Input;
            control.MouseMove += Input;
            control.KeyPress -= Input;
            control.KeyPress += Input;

            // 递归处理子控件
            foreach (Control c in control.Controls)
            {
                WireUpEvents(c);
            }

            // 处理 MDI 子窗体
            if (control is Form form && form.IsMdiContainer)
            {
                // Only controls present now are wired; MDI children are wired again on each
                // activation, which covers children opened later, and the removal above keeps
                // repeats from adding handlers.
                form.MdiChildActivate += (s, e) =>
                {
                    foreach (Form child in form.MdiChildren)
                    {
                        WireUpEvents(child);
                    }
                };
            }
        }

        /// <summary>
        /// Takes plain EventArgs so this one method serves as both the MouseMove and the KeyPress
        /// handler.
        /// </summary>
        private static void Input(object sender, EventArgs e)
        {
            ResetTimer();
        }

        /// <summary>
        /// 重置计时器
        /// </summary>
        public static void ResetTimer()
        {
            if (_isLocked)
            {
                _unlockAction?.Invoke();
                _isLocked = false;
            }

            // Stop then Start restarts the full interval instead of continuing the running
            // countdown.
            _timer.Stop();
            _timer.Start();
        }

        /// <summary>
        /// 触发锁定
        /// </summary>
        private static void LockSystem()
        {
            // Stopping keeps further ticks from locking again; only ResetTimer starts the timer
            // again.
            _timer.Stop();
            _isLocked = true;
            _lockAction?.Invoke();
        }

        /// <summary>
        /// 默认锁定操作
        /// </summary>
        private static void DefaultLockAction()
        {
            // Modal, so the tick handler waits until the user closes the box.
            MessageBox.Show("系统已锁定，请重新登录！", "系统锁定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// 默认解锁操作
        /// </summary>
        private static void DefaultUnlockAction()
        {
        }
    }
}
