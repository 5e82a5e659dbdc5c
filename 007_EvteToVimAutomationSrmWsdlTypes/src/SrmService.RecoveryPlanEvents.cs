/*
 * Gives each Completed event of the partial SrmService class explicit add and remove accessors
 * that update the event's backing delegate field without taking a lock. Every accessor runs the
 * same loop: take a snapshot of the field, build a new multicast delegate with Delegate.Combine or
 * Delegate.Remove, then publish it with Interlocked.CompareExchange only if the field still holds
 * that snapshot. If another thread changes the field first, the exchange fails and returns the
 * newer value, and the loop rebuilds from that value, so concurrent changes to the same event are
 * never lost. Each pair of accessors touches only its own field, so the events share no state and
 * need no call order between them.
 */
namespace EvteTo.VimAutomation.Srm.WsdlTypes {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class SrmService : SrmServiceBase {

        /// <remarks/>
        public event GetRecoveryPlanRootFolderCompletedEventHandler GetRecoveryPlanRootFolderCompleted {
            // Subscribing appends value to the invocation list. With the field null and handler A
            // added, Combine(null, A) returns A itself, the exchange finds the expected null and
            // stores A, so a first subscription takes a single pass.
            add {
                // This plain read may be stale, which only costs an extra pass, because the
                // exchange below checks the field against this snapshot before writing.
                GetRecoveryPlanRootFolderCompletedEventHandler GetRecoveryPlanRootFolderCompletedEventHandler2 = this.GetRecoveryPlanRootFolderCompletedEvent;
                GetRecoveryPlanRootFolderCompletedEventHandler getRecoveryPlanRootFolderCompletedEventHandler;
                do {
                    // The snapshot comes from the loop variable, not from a new read of the field.
                    // After a failed exchange that variable already holds the value
                    // CompareExchange found, which is the freshest state available.
                    getRecoveryPlanRootFolderCompletedEventHandler = GetRecoveryPlanRootFolderCompletedEventHandler2;
                    // Delegates are immutable, so Combine builds a new instance and leaves the
                    // snapshot untouched, and any thread already invoking the old list keeps the
                    // handlers it started with. The cast is needed because Combine is typed to
                    // return Delegate.
                    var getRecoveryPlanRootFolderCompletedEventHandlerNew = ((GetRecoveryPlanRootFolderCompletedEventHandler)(Delegate.Combine(getRecoveryPlanRootFolderCompletedEventHandler, value)));
                    // CompareExchange writes the new list only when the field still references the
                    // snapshot, and it returns what it found either way. Example: the snapshot is
                    // [A] and another thread stored [A,C] meanwhile; the call returns [A,C],
                    // writes nothing, and the loop repeats to produce [A,C,B].
                    GetRecoveryPlanRootFolderCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.GetRecoveryPlanRootFolderCompletedEvent, getRecoveryPlanRootFolderCompletedEventHandlerNew, getRecoveryPlanRootFolderCompletedEventHandler);
                } while ((ReferenceEquals(GetRecoveryPlanRootFolderCompletedEventHandler2, getRecoveryPlanRootFolderCompletedEventHandler) == false));
            }
            // Unsubscribing mirrors the add accessor but calls Delegate.Remove, so the same
            // snapshot, rebuild and exchange loop guards against a concurrent subscribe or
            // unsubscribe on this event.
            remove {
                GetRecoveryPlanRootFolderCompletedEventHandler GetRecoveryPlanRootFolderCompletedEventHandler2 = this.GetRecoveryPlanRootFolderCompletedEvent;
                GetRecoveryPlanRootFolderCompletedEventHandler getRecoveryPlanRootFolderCompletedEventHandler;
                do {
                    getRecoveryPlanRootFolderCompletedEventHandler = GetRecoveryPlanRootFolderCompletedEventHandler2;
                    // Remove drops the last occurrence of value's invocation list from the
                    // snapshot. Removing A from [A,B,A] gives [A,B], and removing the only handler
                    // gives null, which leaves the field empty again.
                    var getRecoveryPlanRootFolderCompletedEventHandlerNew = ((GetRecoveryPlanRootFolderCompletedEventHandler)(Delegate.Remove(getRecoveryPlanRootFolderCompletedEventHandler, value)));
                    // If value was never subscribed, Remove returns the snapshot itself. The
                    // exchange writes that same reference back and succeeds, so an unknown handler
                    // ends the loop after one pass without error.
                    GetRecoveryPlanRootFolderCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.GetRecoveryPlanRootFolderCompletedEvent, getRecoveryPlanRootFolderCompletedEventHandlerNew, getRecoveryPlanRootFolderCompletedEventHandler);
                } while ((ReferenceEquals(GetRecoveryPlanRootFolderCompletedEventHandler2, getRecoveryPlanRootFolderCompletedEventHandler) == false));
            }
        }
        
        /// <remarks/>
        public event ListPlansCompletedEventHandler ListPlansCompleted {
            // Subscribing the same handler twice to ListPlansCompleted stores it twice, so it runs
            // twice per raise. Combine does not filter duplicates and nothing here checks for
            // them.
            add {
                ListPlansCompletedEventHandler ListPlansCompletedEventHandler2 = this.ListPlansCompletedEvent;
                ListPlansCompletedEventHandler listPlansCompletedEventHandler;
                do {
                    listPlansCompletedEventHandler = ListPlansCompletedEventHandler2;
                    // Combine places value's handlers after the existing ones, so handlers run in
                    // subscription order: adding A and then B gives [A,B].
                    var listPlansCompletedEventHandlerNew = ((ListPlansCompletedEventHandler)(Delegate.Combine(listPlansCompletedEventHandler, value)));
                    // The loop ends only when the returned value is the very snapshot used to
                    // build the new list, which proves the write happened. Any other result means
                    // a different thread won, and this pass must be redone.
                    ListPlansCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.ListPlansCompletedEvent, listPlansCompletedEventHandlerNew, listPlansCompletedEventHandler);
                } while ((ReferenceEquals(ListPlansCompletedEventHandler2, listPlansCompletedEventHandler) == false));
            }
            // Removing a ListPlansCompleted handler that was added twice takes out only one copy,
            // so a second remove call is needed for the other.
            remove {
                ListPlansCompletedEventHandler ListPlansCompletedEventHandler2 = this.ListPlansCompletedEvent;
                ListPlansCompletedEventHandler listPlansCompletedEventHandler;
                do {
                    listPlansCompletedEventHandler = ListPlansCompletedEventHandler2;
                    // If value is null, Remove returns the snapshot unchanged, so a null
                    // unsubscribe is a one-pass no-op.
                    var listPlansCompletedEventHandlerNew = ((ListPlansCompletedEventHandler)(Delegate.Remove(listPlansCompletedEventHandler, value)));
                    ListPlansCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.ListPlansCompletedEvent, listPlansCompletedEventHandlerNew, listPlansCompletedEventHandler);
                } while ((ReferenceEquals(ListPlansCompletedEventHandler2, listPlansCompletedEventHandler) == false));
            }
        }
        
        /// <remarks/>
        public event GetHistoryCompletedEventHandler GetHistoryCompleted {
            // No lock is taken, so subscribers on several threads never block one another. A
            // thread can only be made to retry, and each retry means some other thread's update to
            // GetHistoryCompleted succeeded.
            add {
                GetHistoryCompletedEventHandler GetHistoryCompletedEventHandler2 = this.GetHistoryCompletedEvent;
                GetHistoryCompletedEventHandler getHistoryCompletedEventHandler;
                do {
                    getHistoryCompletedEventHandler = GetHistoryCompletedEventHandler2;
                    var getHistoryCompletedEventHandlerNew = ((GetHistoryCompletedEventHandler)(Delegate.Combine(getHistoryCompletedEventHandler, value)));
                    // The loop test uses ReferenceEquals rather than == because delegate equality
                    // compares invocation lists. If the field were swapped to a distinct but equal
                    // list, == would end the loop even though this write was never made.
                    GetHistoryCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.GetHistoryCompletedEvent, getHistoryCompletedEventHandlerNew, getHistoryCompletedEventHandler);
                } while ((ReferenceEquals(GetHistoryCompletedEventHandler2, getHistoryCompletedEventHandler) == false));
            }
            // A reader of GetHistoryCompletedEvent during an unsubscribe sees either the whole old
            // list or the whole new one, because the field is only ever replaced by a single
            // reference write.
            remove {
                GetHistoryCompletedEventHandler GetHistoryCompletedEventHandler2 = this.GetHistoryCompletedEvent;
                GetHistoryCompletedEventHandler getHistoryCompletedEventHandler;
                do {
                    getHistoryCompletedEventHandler = GetHistoryCompletedEventHandler2;
                    // A multicast value is removed only as a contiguous run. Removing [A,B] from
                    // [A,B,C] gives [C], but in [A,C,B] the run is not found and the list stays
                    // unchanged.
                    var getHistoryCompletedEventHandlerNew = ((GetHistoryCompletedEventHandler)(Delegate.Remove(getHistoryCompletedEventHandler, value)));
                    GetHistoryCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.GetHistoryCompletedEvent, getHistoryCompletedEventHandlerNew, getHistoryCompletedEventHandler);
                } while ((ReferenceEquals(GetHistoryCompletedEventHandler2, getHistoryCompletedEventHandler) == false));
            }
        }
        
        /// <remarks/>
        public event CreateRecoveryPlanCompletedEventHandler CreateRecoveryPlanCompleted {
            // Adding a null handler to CreateRecoveryPlanCompleted does nothing. Combine(snapshot,
            // null) returns the snapshot, the exchange stores the same reference, and the loop
            // exits at once.
            add {
                CreateRecoveryPlanCompletedEventHandler CreateRecoveryPlanCompletedEventHandler2 = this.CreateRecoveryPlanCompletedEvent;
                CreateRecoveryPlanCompletedEventHandler createRecoveryPlanCompletedEventHandler;
                do {
                    // Each pass starts from this copy. Keeping it separate from the returned value
                    // lets the loop test compare what was expected with what CompareExchange
                    // actually saw.
                    createRecoveryPlanCompletedEventHandler = CreateRecoveryPlanCompletedEventHandler2;
                    var createRecoveryPlanCompletedEventHandlerNew = ((CreateRecoveryPlanCompletedEventHandler)(Delegate.Combine(createRecoveryPlanCompletedEventHandler, value)));
                    // Passing the field by ref lets CompareExchange read and conditionally replace
                    // it as one atomic step, which a separate read followed by an assignment would
                    // not give.
                    CreateRecoveryPlanCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.CreateRecoveryPlanCompletedEvent, createRecoveryPlanCompletedEventHandlerNew, createRecoveryPlanCompletedEventHandler);
                } while ((ReferenceEquals(CreateRecoveryPlanCompletedEventHandler2, createRecoveryPlanCompletedEventHandler) == false));
            }
            // Remove builds a fresh list just as Combine does. A thread already walking the old
            // CreateRecoveryPlanCompleted list therefore still calls the handler being removed
            // during that walk.
            remove {
                CreateRecoveryPlanCompletedEventHandler CreateRecoveryPlanCompletedEventHandler2 = this.CreateRecoveryPlanCompletedEvent;
                CreateRecoveryPlanCompletedEventHandler createRecoveryPlanCompletedEventHandler;
                do {
                    createRecoveryPlanCompletedEventHandler = CreateRecoveryPlanCompletedEventHandler2;
                    // Example: the field holds [A,B] and two threads remove A and B at once. One
                    // exchange succeeds with [B] or [A]; the other fails, reloads that value and
                    // ends with null, so both removals stick.
                    var createRecoveryPlanCompletedEventHandlerNew = ((CreateRecoveryPlanCompletedEventHandler)(Delegate.Remove(createRecoveryPlanCompletedEventHandler, value)));
                    CreateRecoveryPlanCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.CreateRecoveryPlanCompletedEvent, createRecoveryPlanCompletedEventHandlerNew, createRecoveryPlanCompletedEventHandler);
                } while ((ReferenceEquals(CreateRecoveryPlanCompletedEventHandler2, createRecoveryPlanCompletedEventHandler) == false));
            }
        }
        
        /// <remarks/>
        public event DeleteRecoveryPlanCompletedEventHandler DeleteRecoveryPlanCompleted {
            // The accessor's only effect is that DeleteRecoveryPlanCompletedEvent ends up holding
            // the list it found plus value; nothing is returned to the caller.
            add {
                DeleteRecoveryPlanCompletedEventHandler DeleteRecoveryPlanCompletedEventHandler2 = this.DeleteRecoveryPlanCompletedEvent;
                DeleteRecoveryPlanCompletedEventHandler deleteRecoveryPlanCompletedEventHandler;
                do {
                    deleteRecoveryPlanCompletedEventHandler = DeleteRecoveryPlanCompletedEventHandler2;
                    // A value that is itself multicast, say [X,Y], is appended as a whole, so an
                    // existing [A] becomes [A,X,Y].
                    var deleteRecoveryPlanCompletedEventHandlerNew = ((DeleteRecoveryPlanCompletedEventHandler)(Delegate.Combine(deleteRecoveryPlanCompletedEventHandler, value)));
                    // Retries have no upper bound. A failed exchange can only happen because
                    // another exchange on DeleteRecoveryPlanCompletedEvent succeeded in between,
                    // so the threads as a whole always make progress.
                    DeleteRecoveryPlanCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.DeleteRecoveryPlanCompletedEvent, deleteRecoveryPlanCompletedEventHandlerNew, deleteRecoveryPlanCompletedEventHandler);
                } while ((ReferenceEquals(DeleteRecoveryPlanCompletedEventHandler2, deleteRecoveryPlanCompletedEventHandler) == false));
            }
            // As with adding, the remove loop for DeleteRecoveryPlanCompleted reads the field once
            // before entering and relies on the exchange result for every later pass.
            remove {
                DeleteRecoveryPlanCompletedEventHandler DeleteRecoveryPlanCompletedEventHandler2 = this.DeleteRecoveryPlanCompletedEvent;
                DeleteRecoveryPlanCompletedEventHandler deleteRecoveryPlanCompletedEventHandler;
                do {
                    deleteRecoveryPlanCompletedEventHandler = DeleteRecoveryPlanCompletedEventHandler2;
                    // When value matches nothing in the list, the new variable holds the same
                    // reference as the snapshot, not a copy of it.
                    var deleteRecoveryPlanCompletedEventHandlerNew = ((DeleteRecoveryPlanCompletedEventHandler)(Delegate.Remove(deleteRecoveryPlanCompletedEventHandler, value)));
                    DeleteRecoveryPlanCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.DeleteRecoveryPlanCompletedEvent, deleteRecoveryPlanCompletedEventHandlerNew, deleteRecoveryPlanCompletedEventHandler);
                } while ((ReferenceEquals(DeleteRecoveryPlanCompletedEventHandler2, deleteRecoveryPlanCompletedEventHandler) == false));
            }
        }
        
        /// <remarks/>
        public event RecoveryPlanGetInfoCompletedEventHandler RecoveryPlanGetInfoCompleted {
            // A subscribe and an unsubscribe racing on RecoveryPlanGetInfoCompleted are serialized
            // by the exchange: whichever writes first wins, and the other rebuilds on top of that
            // result.
            add {
                RecoveryPlanGetInfoCompletedEventHandler RecoveryPlanGetInfoCompletedEventHandler2 = this.RecoveryPlanGetInfoCompletedEvent;
                RecoveryPlanGetInfoCompletedEventHandler recoveryPlanGetInfoCompletedEventHandler;
                do {
                    recoveryPlanGetInfoCompletedEventHandler = RecoveryPlanGetInfoCompletedEventHandler2;
                    // The local ending in New is what gets published. If the exchange fails, it is
                    // discarded and rebuilt, so no list built from an outdated snapshot ever
                    // reaches the field.
                    var recoveryPlanGetInfoCompletedEventHandlerNew = ((RecoveryPlanGetInfoCompletedEventHandler)(Delegate.Combine(recoveryPlanGetInfoCompletedEventHandler, value)));
                    // Example of a contested add: the snapshot is null and another thread stores
                    // [C] first. The call returns [C], not null, so the loop goes again and
                    // publishes [C,B] instead of overwriting C with [B].
                    RecoveryPlanGetInfoCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.RecoveryPlanGetInfoCompletedEvent, recoveryPlanGetInfoCompletedEventHandlerNew, recoveryPlanGetInfoCompletedEventHandler);
                } while ((ReferenceEquals(RecoveryPlanGetInfoCompletedEventHandler2, recoveryPlanGetInfoCompletedEventHandler) == false));
            }
            // The remove loop for RecoveryPlanGetInfoCompleted differs from its add loop only in
            // calling Remove, so changes to one should be mirrored in the other to keep both
            // lock-free and atomic.
            remove {
                RecoveryPlanGetInfoCompletedEventHandler RecoveryPlanGetInfoCompletedEventHandler2 = this.RecoveryPlanGetInfoCompletedEvent;
                RecoveryPlanGetInfoCompletedEventHandler recoveryPlanGetInfoCompletedEventHandler;
                do {
                    recoveryPlanGetInfoCompletedEventHandler = RecoveryPlanGetInfoCompletedEventHandler2;
                    // Remove compares delegates by target and method, so a different delegate
                    // instance wrapping the same method on the same object still unsubscribes the
                    // earlier one.
                    var recoveryPlanGetInfoCompletedEventHandlerNew = ((RecoveryPlanGetInfoCompletedEventHandler)(Delegate.Remove(recoveryPlanGetInfoCompletedEventHandler, value)));
                    RecoveryPlanGetInfoCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.RecoveryPlanGetInfoCompletedEvent, recoveryPlanGetInfoCompletedEventHandlerNew, recoveryPlanGetInfoCompletedEventHandler);
                } while ((ReferenceEquals(RecoveryPlanGetInfoCompletedEventHandler2, recoveryPlanGetInfoCompletedEventHandler) == false));
            }
        }
        
        /// <remarks/>
        public event RecoveryPlanGetParentFolderCompletedEventHandler RecoveryPlanGetParentFolderCompleted {
            // If two threads add A and B to RecoveryPlanGetParentFolderCompleted at once, both end
            // up present, in the order their exchanges succeeded: [A,B] or [B,A].
            add {
                RecoveryPlanGetParentFolderCompletedEventHandler RecoveryPlanGetParentFolderCompletedEventHandler2 = this.RecoveryPlanGetParentFolderCompletedEvent;
                RecoveryPlanGetParentFolderCompletedEventHandler recoveryPlanGetParentFolderCompletedEventHandler;
                do {
                    recoveryPlanGetParentFolderCompletedEventHandler = RecoveryPlanGetParentFolderCompletedEventHandler2;
                    var recoveryPlanGetParentFolderCompletedEventHandlerNew = ((RecoveryPlanGetParentFolderCompletedEventHandler)(Delegate.Combine(recoveryPlanGetParentFolderCompletedEventHandler, value)));
                    // The third argument is the comparand: the write happens only if
                    // RecoveryPlanGetParentFolderCompletedEvent still references exactly that
                    // delegate object.
                    RecoveryPlanGetParentFolderCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.RecoveryPlanGetParentFolderCompletedEvent, recoveryPlanGetParentFolderCompletedEventHandlerNew, recoveryPlanGetParentFolderCompletedEventHandler);
                } while ((ReferenceEquals(RecoveryPlanGetParentFolderCompletedEventHandler2, recoveryPlanGetParentFolderCompletedEventHandler) == false));
            }
            // Removing from an empty RecoveryPlanGetParentFolderCompleted event is a no-op.
            // Remove(null, value) returns null, and exchanging null for null succeeds in one pass.
            remove {
                RecoveryPlanGetParentFolderCompletedEventHandler RecoveryPlanGetParentFolderCompletedEventHandler2 = this.RecoveryPlanGetParentFolderCompletedEvent;
                RecoveryPlanGetParentFolderCompletedEventHandler recoveryPlanGetParentFolderCompletedEventHandler;
                do {
                    recoveryPlanGetParentFolderCompletedEventHandler = RecoveryPlanGetParentFolderCompletedEventHandler2;
                    // The result is cast back to the event's handler type, so the field always
                    // holds that single delegate type.
                    var recoveryPlanGetParentFolderCompletedEventHandlerNew = ((RecoveryPlanGetParentFolderCompletedEventHandler)(Delegate.Remove(recoveryPlanGetParentFolderCompletedEventHandler, value)));
                    RecoveryPlanGetParentFolderCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.RecoveryPlanGetParentFolderCompletedEvent, recoveryPlanGetParentFolderCompletedEventHandlerNew, recoveryPlanGetParentFolderCompletedEventHandler);
                } while ((ReferenceEquals(RecoveryPlanGetParentFolderCompletedEventHandler2, recoveryPlanGetParentFolderCompletedEventHandler) == false));
            }
        }
        
        /// <remarks/>
        public event RecoveryPlanGetPeerCompletedEventHandler RecoveryPlanGetPeerCompleted {
            // Adding to RecoveryPlanGetPeerCompleted never removes or reorders existing handlers.
            // The exchange either publishes the old list plus value, or publishes nothing and
            // retries.
            add {
                RecoveryPlanGetPeerCompletedEventHandler RecoveryPlanGetPeerCompletedEventHandler2 = this.RecoveryPlanGetPeerCompletedEvent;
                RecoveryPlanGetPeerCompletedEventHandler recoveryPlanGetPeerCompletedEventHandler;
                do {
                    recoveryPlanGetPeerCompletedEventHandler = RecoveryPlanGetPeerCompletedEventHandler2;
                    // Example with three subscribers: [A,B] plus C gives [A,B,C]. If the list were
                    // already [A,B,C], adding C again would give [A,B,C,C], and C would run twice.
                    var recoveryPlanGetPeerCompletedEventHandlerNew = ((RecoveryPlanGetPeerCompletedEventHandler)(Delegate.Combine(recoveryPlanGetPeerCompletedEventHandler, value)));
                    RecoveryPlanGetPeerCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.RecoveryPlanGetPeerCompletedEvent, recoveryPlanGetPeerCompletedEventHandlerNew, recoveryPlanGetPeerCompletedEventHandler);
                } while ((ReferenceEquals(RecoveryPlanGetPeerCompletedEventHandler2, recoveryPlanGetPeerCompletedEventHandler) == false));
            }
            // Unsubscribing from RecoveryPlanGetPeerCompleted while another thread subscribes
            // cannot drop that subscription. A failed exchange returns the list containing it, and
            // Remove is then applied to that list.
            remove {
                RecoveryPlanGetPeerCompletedEventHandler RecoveryPlanGetPeerCompletedEventHandler2 = this.RecoveryPlanGetPeerCompletedEvent;
                RecoveryPlanGetPeerCompletedEventHandler recoveryPlanGetPeerCompletedEventHandler;
                do {
                    recoveryPlanGetPeerCompletedEventHandler = RecoveryPlanGetPeerCompletedEventHandler2;
                    // Remove searches from the end, which is why the most recent matching
                    // subscription is the one taken away when duplicates exist.
                    var recoveryPlanGetPeerCompletedEventHandlerNew = ((RecoveryPlanGetPeerCompletedEventHandler)(Delegate.Remove(recoveryPlanGetPeerCompletedEventHandler, value)));
                    RecoveryPlanGetPeerCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.RecoveryPlanGetPeerCompletedEvent, recoveryPlanGetPeerCompletedEventHandlerNew, recoveryPlanGetPeerCompletedEventHandler);
                } while ((ReferenceEquals(RecoveryPlanGetPeerCompletedEventHandler2, recoveryPlanGetPeerCompletedEventHandler) == false));
            }
        }
        
        /// <remarks/>
        public event RecoveryPlanGetLocationCompletedEventHandler RecoveryPlanGetLocationCompleted {
            // The loop has no delay between attempts. Under heavy contention on
            // RecoveryPlanGetLocationCompleted, a thread spins and rebuilds the list each pass
            // until its exchange lands.
            add {
                RecoveryPlanGetLocationCompletedEventHandler RecoveryPlanGetLocationCompletedEventHandler2 = this.RecoveryPlanGetLocationCompletedEvent;
                RecoveryPlanGetLocationCompletedEventHandler recoveryPlanGetLocationCompletedEventHandler;
                do {
                    recoveryPlanGetLocationCompletedEventHandler = RecoveryPlanGetLocationCompletedEventHandler2;
                    var recoveryPlanGetLocationCompletedEventHandlerNew = ((RecoveryPlanGetLocationCompletedEventHandler)(Delegate.Combine(recoveryPlanGetLocationCompletedEventHandler, value)));
                    // When the exchange succeeds, its return value is the snapshot itself. The
                    // assignment then leaves both locals referencing the same object, and the
                    // while test becomes false.
                    RecoveryPlanGetLocationCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.RecoveryPlanGetLocationCompletedEvent, recoveryPlanGetLocationCompletedEventHandlerNew, recoveryPlanGetLocationCompletedEventHandler);
                } while ((ReferenceEquals(RecoveryPlanGetLocationCompletedEventHandler2, recoveryPlanGetLocationCompletedEventHandler) == false));
            }
            // The remove accessor for RecoveryPlanGetLocationCompleted never adds handlers. After
            // a successful pass the list is either unchanged or shorter by the length of value's
            // matched run.
            remove {
                RecoveryPlanGetLocationCompletedEventHandler RecoveryPlanGetLocationCompletedEventHandler2 = this.RecoveryPlanGetLocationCompletedEvent;
                RecoveryPlanGetLocationCompletedEventHandler recoveryPlanGetLocationCompletedEventHandler;
                do {
                    recoveryPlanGetLocationCompletedEventHandler = RecoveryPlanGetLocationCompletedEventHandler2;
                    // Removing [B] from [A,B,C] gives [A,C], and the remaining handlers keep their
                    // relative order.
                    var recoveryPlanGetLocationCompletedEventHandlerNew = ((RecoveryPlanGetLocationCompletedEventHandler)(Delegate.Remove(recoveryPlanGetLocationCompletedEventHandler, value)));
                    RecoveryPlanGetLocationCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.RecoveryPlanGetLocationCompletedEvent, recoveryPlanGetLocationCompletedEventHandlerNew, recoveryPlanGetLocationCompletedEventHandler);
                } while ((ReferenceEquals(RecoveryPlanGetLocationCompletedEventHandler2, recoveryPlanGetLocationCompletedEventHandler) == false));
            }
        }
        
        /// <remarks/>
        public event StartCompletedEventHandler StartCompleted {
            // A subscribe to StartCompleted is complete once the accessor returns, because value
            // is then in StartCompletedEvent, though a later remove by any thread may take it out
            // again.
            add {
                StartCompletedEventHandler StartCompletedEventHandler2 = this.StartCompletedEvent;
                StartCompletedEventHandler startCompletedEventHandler;
                do {
                    startCompletedEventHandler = StartCompletedEventHandler2;
                    // Combine may run several times for one subscription when exchanges fail. It
                    // has no side effects, so repeating it is harmless, and only the last result
                    // is stored.
                    var startCompletedEventHandlerNew = ((StartCompletedEventHandler)(Delegate.Combine(startCompletedEventHandler, value)));
                    // Example of a lost race: the snapshot is [A] but another thread removed A, so
                    // the field is null. The call returns null, and the next pass builds
                    // Combine(null, B), which is B.
                    StartCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.StartCompletedEvent, startCompletedEventHandlerNew, startCompletedEventHandler);
                } while ((ReferenceEquals(StartCompletedEventHandler2, startCompletedEventHandler) == false));
            }
            // If two threads race to unsubscribe the same handler from StartCompleted and only one
            // copy exists, the first Remove takes it out. The second then finds nothing and leaves
            // the list unchanged.
            remove {
                StartCompletedEventHandler StartCompletedEventHandler2 = this.StartCompletedEvent;
                StartCompletedEventHandler startCompletedEventHandler;
                do {
                    startCompletedEventHandler = StartCompletedEventHandler2;
                    // The result is null exactly when every handler in the snapshot was matched by
                    // value. After the last subscriber is removed, StartCompletedEvent reads as
                    // null rather than as an empty list.
                    var startCompletedEventHandlerNew = ((StartCompletedEventHandler)(Delegate.Remove(startCompletedEventHandler, value)));
                    StartCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.StartCompletedEvent, startCompletedEventHandlerNew, startCompletedEventHandler);
                } while ((ReferenceEquals(StartCompletedEventHandler2, startCompletedEventHandler) == false));
            }
        }
        
        /// <remarks/>
        public event CancelCompletedEventHandler CancelCompleted {
            // CancelCompleted subscriptions follow the same pattern without extra checks: no
            // duplicate test, no null test, and no limit on how many handlers the list can hold.
            add {
                CancelCompletedEventHandler CancelCompletedEventHandler2 = this.CancelCompletedEvent;
                CancelCompletedEventHandler cancelCompletedEventHandler;
                do {
                    cancelCompletedEventHandler = CancelCompletedEventHandler2;
                    // Combine returns null when both arguments are null, so adding null to an
                    // empty CancelCompleted leaves the field null.
                    var cancelCompletedEventHandlerNew = ((CancelCompletedEventHandler)(Delegate.Combine(cancelCompletedEventHandler, value)));
                    // The comparison inside CompareExchange is by reference. An exchange therefore
                    // fails even when the field holds a different object with the same handlers as
                    // the snapshot.
                    CancelCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.CancelCompletedEvent, cancelCompletedEventHandlerNew, cancelCompletedEventHandler);
                } while ((ReferenceEquals(CancelCompletedEventHandler2, cancelCompletedEventHandler) == false));
            }
            // Removing from CancelCompleted affects only this event's field, so a handler
            // subscribed to several events here must be removed from each one separately.
            remove {
                CancelCompletedEventHandler CancelCompletedEventHandler2 = this.CancelCompletedEvent;
                CancelCompletedEventHandler cancelCompletedEventHandler;
                do {
                    cancelCompletedEventHandler = CancelCompletedEventHandler2;
                    // For a handler subscribed once among others, such as removing B from [A,B,C],
                    // one pass produces [A,C] unless another thread's exchange intervenes.
                    var cancelCompletedEventHandlerNew = ((CancelCompletedEventHandler)(Delegate.Remove(cancelCompletedEventHandler, value)));
                    CancelCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.CancelCompletedEvent, cancelCompletedEventHandlerNew, cancelCompletedEventHandler);
                } while ((ReferenceEquals(CancelCompletedEventHandler2, cancelCompletedEventHandler) == false));
            }
        }
        
        /// <remarks/>
        public event ListPromptsCompletedEventHandler ListPromptsCompleted {
            // The add accessor runs on the subscribing thread and returns only after its exchange
            // succeeds, so the caller's change to ListPromptsCompleted is in place when the call
            // returns.
            add {
                ListPromptsCompletedEventHandler ListPromptsCompletedEventHandler2 = this.ListPromptsCompletedEvent;
                ListPromptsCompletedEventHandler listPromptsCompletedEventHandler;
                do {
                    listPromptsCompletedEventHandler = ListPromptsCompletedEventHandler2;
                    // The local is declared inside the loop because each pass needs a list built
                    // from that pass's snapshot. A list from a failed pass would miss the other
                    // thread's change.
                    var listPromptsCompletedEventHandlerNew = ((ListPromptsCompletedEventHandler)(Delegate.Combine(listPromptsCompletedEventHandler, value)));
                    // The exchange is the only write to ListPromptsCompletedEvent in this
                    // accessor, so every change it makes to the field is atomic.
                    ListPromptsCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.ListPromptsCompletedEvent, listPromptsCompletedEventHandlerNew, listPromptsCompletedEventHandler);
                } while ((ReferenceEquals(ListPromptsCompletedEventHandler2, listPromptsCompletedEventHandler) == false));
            }
            // Removes and adds on ListPromptsCompleted may interleave in any order across threads.
            // The final list is what you get by applying them one after another in the order their
            // exchanges succeeded.
            remove {
                ListPromptsCompletedEventHandler ListPromptsCompletedEventHandler2 = this.ListPromptsCompletedEvent;
                ListPromptsCompletedEventHandler listPromptsCompletedEventHandler;
                do {
                    listPromptsCompletedEventHandler = ListPromptsCompletedEventHandler2;
                    // Example: the field is [A], one thread adds B and another removes A. If the
                    // remove lands first the field goes to null then [B]; if the add lands first
                    // it goes to [A,B] then [B]. Either way it ends as [B].
                    var listPromptsCompletedEventHandlerNew = ((ListPromptsCompletedEventHandler)(Delegate.Remove(listPromptsCompletedEventHandler, value)));
                    ListPromptsCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.ListPromptsCompletedEvent, listPromptsCompletedEventHandlerNew, listPromptsCompletedEventHandler);
                } while ((ReferenceEquals(ListPromptsCompletedEventHandler2, listPromptsCompletedEventHandler) == false));
            }
        }
        
        /// <remarks/>
        public event AnswerPromptCompletedEventHandler AnswerPromptCompleted {
            // Subscribing to AnswerPromptCompleted inside one of its own handlers changes the
            // field for later reads only. A list already being invoked is an immutable object and
            // does not grow.
            add {
                AnswerPromptCompletedEventHandler AnswerPromptCompletedEventHandler2 = this.AnswerPromptCompletedEvent;
                AnswerPromptCompletedEventHandler answerPromptCompletedEventHandler;
                do {
                    answerPromptCompletedEventHandler = AnswerPromptCompletedEventHandler2;
                    // Combine depends only on its two arguments, so two passes from the same
                    // snapshot would build lists with the same handlers in the same order.
                    var answerPromptCompletedEventHandlerNew = ((AnswerPromptCompletedEventHandler)(Delegate.Combine(answerPromptCompletedEventHandler, value)));
                    // The exchange returns the field's value at the moment of the attempt, whether
                    // or not it wrote, which is what lets the loop decide between finishing and
                    // retrying.
                    AnswerPromptCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.AnswerPromptCompletedEvent, answerPromptCompletedEventHandlerNew, answerPromptCompletedEventHandler);
                } while ((ReferenceEquals(AnswerPromptCompletedEventHandler2, answerPromptCompletedEventHandler) == false));
            }
            // Unsubscribing from AnswerPromptCompleted while that list is being invoked does not
            // stop the removed handler from being reached later in the same invocation, because
            // the running list object is not changed.
            remove {
                AnswerPromptCompletedEventHandler AnswerPromptCompletedEventHandler2 = this.AnswerPromptCompletedEvent;
                AnswerPromptCompletedEventHandler answerPromptCompletedEventHandler;
                do {
                    answerPromptCompletedEventHandler = AnswerPromptCompletedEventHandler2;
                    // If several threads each remove a different handler, each retry applies its
                    // own Remove to the list the others left. The field ends up with all of those
                    // handlers removed.
                    var answerPromptCompletedEventHandlerNew = ((AnswerPromptCompletedEventHandler)(Delegate.Remove(answerPromptCompletedEventHandler, value)));
                    AnswerPromptCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.AnswerPromptCompletedEvent, answerPromptCompletedEventHandlerNew, answerPromptCompletedEventHandler);
                } while ((ReferenceEquals(AnswerPromptCompletedEventHandler2, answerPromptCompletedEventHandler) == false));
            }
        }
        
        /// <remarks/>
        public event GetRecoverySettingsCompletedEventHandler GetRecoverySettingsCompleted {
            // GetRecoverySettingsCompleted handlers accumulate until removed. Nothing in this
            // accessor clears the field or caps its length.
            add {
                GetRecoverySettingsCompletedEventHandler GetRecoverySettingsCompletedEventHandler2 = this.GetRecoverySettingsCompletedEvent;
                GetRecoverySettingsCompletedEventHandler getRecoverySettingsCompletedEventHandler;
                do {
                    getRecoverySettingsCompletedEventHandler = GetRecoverySettingsCompletedEventHandler2;
                    // Example: on an empty field, adding A and then B runs Combine(null, A) = A
                    // and then Combine(A, B) = [A,B], each needing one exchange when no other
                    // thread interferes.
                    var getRecoverySettingsCompletedEventHandlerNew = ((GetRecoverySettingsCompletedEventHandler)(Delegate.Combine(getRecoverySettingsCompletedEventHandler, value)));
                    GetRecoverySettingsCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.GetRecoverySettingsCompletedEvent, getRecoverySettingsCompletedEventHandlerNew, getRecoverySettingsCompletedEventHandler);
                } while ((ReferenceEquals(GetRecoverySettingsCompletedEventHandler2, getRecoverySettingsCompletedEventHandler) == false));
            }
            // A remove on GetRecoverySettingsCompleted issued before the matching add is published
            // finds nothing and does nothing. The later add then leaves the handler subscribed.
            remove {
                GetRecoverySettingsCompletedEventHandler GetRecoverySettingsCompletedEventHandler2 = this.GetRecoverySettingsCompletedEvent;
                GetRecoverySettingsCompletedEventHandler getRecoverySettingsCompletedEventHandler;
                do {
                    getRecoverySettingsCompletedEventHandler = GetRecoverySettingsCompletedEventHandler2;
                    // Remove leaves the snapshot intact for any thread still holding it, which is
                    // why the result of a failed pass can simply be dropped.
                    var getRecoverySettingsCompletedEventHandlerNew = ((GetRecoverySettingsCompletedEventHandler)(Delegate.Remove(getRecoverySettingsCompletedEventHandler, value)));
                    GetRecoverySettingsCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.GetRecoverySettingsCompletedEvent, getRecoverySettingsCompletedEventHandlerNew, getRecoverySettingsCompletedEventHandler);
                } while ((ReferenceEquals(GetRecoverySettingsCompletedEventHandler2, getRecoverySettingsCompletedEventHandler) == false));
            }
        }
        
        /// <remarks/>
        public event SetRecoverySettingsCompletedEventHandler SetRecoverySettingsCompleted {
            // SetRecoverySettingsCompleted keeps its own list, separate from
            // GetRecoverySettingsCompleted, so subscribing to one has no effect on the other.
            add {
                SetRecoverySettingsCompletedEventHandler SetRecoverySettingsCompletedEventHandler2 = this.SetRecoverySettingsCompletedEvent;
                SetRecoverySettingsCompletedEventHandler setRecoverySettingsCompletedEventHandler;
                do {
                    setRecoverySettingsCompletedEventHandler = SetRecoverySettingsCompletedEventHandler2;
                    // Value's handlers go to the end even when the same handler already appears
                    // earlier in the list. Position depends on when a handler was subscribed, not
                    // on which handler it is.
                    var setRecoverySettingsCompletedEventHandlerNew = ((SetRecoverySettingsCompletedEventHandler)(Delegate.Combine(setRecoverySettingsCompletedEventHandler, value)));
                    // If the field changed between the initial read and this call, the comparand
                    // no longer matches and nothing is written, so a stale snapshot can never
                    // overwrite a newer list.
                    SetRecoverySettingsCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.SetRecoverySettingsCompletedEvent, setRecoverySettingsCompletedEventHandlerNew, setRecoverySettingsCompletedEventHandler);
                } while ((ReferenceEquals(SetRecoverySettingsCompletedEventHandler2, setRecoverySettingsCompletedEventHandler) == false));
            }
            // A SetRecoverySettingsCompleted handler subscribed on one target object is not
            // matched by a delegate for the same method on a different object, because Remove
            // requires both method and target to be equal.
            remove {
                SetRecoverySettingsCompletedEventHandler SetRecoverySettingsCompletedEventHandler2 = this.SetRecoverySettingsCompletedEvent;
                SetRecoverySettingsCompletedEventHandler setRecoverySettingsCompletedEventHandler;
                do {
                    setRecoverySettingsCompletedEventHandler = SetRecoverySettingsCompletedEventHandler2;
                    // Removing A from [A,A] gives [A], not null, because one call removes one
                    // occurrence.
                    var setRecoverySettingsCompletedEventHandlerNew = ((SetRecoverySettingsCompletedEventHandler)(Delegate.Remove(setRecoverySettingsCompletedEventHandler, value)));
                    SetRecoverySettingsCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.SetRecoverySettingsCompletedEvent, setRecoverySettingsCompletedEventHandlerNew, setRecoverySettingsCompletedEventHandler);
                } while ((ReferenceEquals(SetRecoverySettingsCompletedEventHandler2, setRecoverySettingsCompletedEventHandler) == false));
            }
        }
        
        /// <remarks/>
        public event AddProtectionGroupCompletedEventHandler AddProtectionGroupCompleted {
            // The accessors for AddProtectionGroupCompleted need no setup before first use,
            // because both Combine and Remove treat a null field as an empty list.
            add {
                AddProtectionGroupCompletedEventHandler AddProtectionGroupCompletedEventHandler2 = this.AddProtectionGroupCompletedEvent;
                AddProtectionGroupCompletedEventHandler addProtectionGroupCompletedEventHandler;
                do {
                    addProtectionGroupCompletedEventHandler = AddProtectionGroupCompletedEventHandler2;
                    // When the exchange fails, the list built here is no longer referenced. Only
                    // the list from the successful pass is ever stored in the field.
                    var addProtectionGroupCompletedEventHandlerNew = ((AddProtectionGroupCompletedEventHandler)(Delegate.Combine(addProtectionGroupCompletedEventHandler, value)));
                    // Example: threads adding B and C to [A] both take the snapshot [A]. The first
                    // exchange stores [A,B]; the second gets [A,B] back, retries and stores
                    // [A,B,C].
                    AddProtectionGroupCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.AddProtectionGroupCompletedEvent, addProtectionGroupCompletedEventHandlerNew, addProtectionGroupCompletedEventHandler);
                } while ((ReferenceEquals(AddProtectionGroupCompletedEventHandler2, addProtectionGroupCompletedEventHandler) == false));
            }
            // When value is absent, the remove loop leaves the contents of
            // AddProtectionGroupCompletedEvent unchanged, though it still performs one exchange of
            // the field with itself.
            remove {
                AddProtectionGroupCompletedEventHandler AddProtectionGroupCompletedEventHandler2 = this.AddProtectionGroupCompletedEvent;
                AddProtectionGroupCompletedEventHandler addProtectionGroupCompletedEventHandler;
                do {
                    addProtectionGroupCompletedEventHandler = AddProtectionGroupCompletedEventHandler2;
                    // Removing the multicast value [A,B] from [A,B,A,B] takes out the last
                    // matching run and leaves [A,B].
                    var addProtectionGroupCompletedEventHandlerNew = ((AddProtectionGroupCompletedEventHandler)(Delegate.Remove(addProtectionGroupCompletedEventHandler, value)));
                    AddProtectionGroupCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.AddProtectionGroupCompletedEvent, addProtectionGroupCompletedEventHandlerNew, addProtectionGroupCompletedEventHandler);
                } while ((ReferenceEquals(AddProtectionGroupCompletedEventHandler2, addProtectionGroupCompletedEventHandler) == false));
            }
        }
        
        /// <remarks/>
        public event RemoveProtectionGroupFromRecoveryPlanCompletedEventHandler RemoveProtectionGroupFromRecoveryPlanCompleted {
            // The word Remove in this event's name has no bearing on the accessor: its add path
            // still calls Combine like every other event here.
            add {
                RemoveProtectionGroupFromRecoveryPlanCompletedEventHandler RemoveProtectionGroupFromRecoveryPlanCompletedEventHandler2 = this.RemoveProtectionGroupFromRecoveryPlanCompletedEvent;
                RemoveProtectionGroupFromRecoveryPlanCompletedEventHandler removeProtectionGroupFromRecoveryPlanCompletedEventHandler;
                do {
                    removeProtectionGroupFromRecoveryPlanCompletedEventHandler = RemoveProtectionGroupFromRecoveryPlanCompletedEventHandler2;
                    // Combine does not check value against existing handlers, so the list can hold
                    // handlers from many objects and the same handler many times.
                    var removeProtectionGroupFromRecoveryPlanCompletedEventHandlerNew = ((RemoveProtectionGroupFromRecoveryPlanCompletedEventHandler)(Delegate.Combine(removeProtectionGroupFromRecoveryPlanCompletedEventHandler, value)));
                    // The loop body has no other side effects, so a failed pass leaves nothing
                    // behind except a discarded delegate object.
                    RemoveProtectionGroupFromRecoveryPlanCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.RemoveProtectionGroupFromRecoveryPlanCompletedEvent, removeProtectionGroupFromRecoveryPlanCompletedEventHandlerNew, removeProtectionGroupFromRecoveryPlanCompletedEventHandler);
                } while ((ReferenceEquals(RemoveProtectionGroupFromRecoveryPlanCompletedEventHandler2, removeProtectionGroupFromRecoveryPlanCompletedEventHandler) == false));
            }
            // The unsubscribe loop always performs at least one exchange, even when value is null
            // or absent, because a do-while runs its body once before testing.
            remove {
                RemoveProtectionGroupFromRecoveryPlanCompletedEventHandler RemoveProtectionGroupFromRecoveryPlanCompletedEventHandler2 = this.RemoveProtectionGroupFromRecoveryPlanCompletedEvent;
                RemoveProtectionGroupFromRecoveryPlanCompletedEventHandler removeProtectionGroupFromRecoveryPlanCompletedEventHandler;
                do {
                    removeProtectionGroupFromRecoveryPlanCompletedEventHandler = RemoveProtectionGroupFromRecoveryPlanCompletedEventHandler2;
                    // A handler removed here stays out unless a later add supplies it again. An
                    // exchange never restores a list that a successful removal replaced, because
                    // every later write is built from the list that exchange returns.
                    var removeProtectionGroupFromRecoveryPlanCompletedEventHandlerNew = ((RemoveProtectionGroupFromRecoveryPlanCompletedEventHandler)(Delegate.Remove(removeProtectionGroupFromRecoveryPlanCompletedEventHandler, value)));
                    RemoveProtectionGroupFromRecoveryPlanCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.RemoveProtectionGroupFromRecoveryPlanCompletedEvent, removeProtectionGroupFromRecoveryPlanCompletedEventHandlerNew, removeProtectionGroupFromRecoveryPlanCompletedEventHandler);
                } while ((ReferenceEquals(RemoveProtectionGroupFromRecoveryPlanCompletedEventHandler2, removeProtectionGroupFromRecoveryPlanCompletedEventHandler) == false));
            }
        }
        
        /// <remarks/>
        public event AddTestNetworkMappingToRecoveryPlanCompletedEventHandler AddTestNetworkMappingToRecoveryPlanCompleted {
            // Concurrent adds to AddTestNetworkMappingToRecoveryPlanCompleted take effect in the
            // order their exchanges succeed, and handlers are invoked in that order, not in the
            // order the threads entered the accessor.
            add {
                AddTestNetworkMappingToRecoveryPlanCompletedEventHandler AddTestNetworkMappingToRecoveryPlanCompletedEventHandler2 = this.AddTestNetworkMappingToRecoveryPlanCompletedEvent;
                AddTestNetworkMappingToRecoveryPlanCompletedEventHandler addTestNetworkMappingToRecoveryPlanCompletedEventHandler;
                do {
                    addTestNetworkMappingToRecoveryPlanCompletedEventHandler = AddTestNetworkMappingToRecoveryPlanCompletedEventHandler2;
                    // Each pass builds a new list object. With n handlers already present, the new
                    // list holds n plus the number of handlers in value.
                    var addTestNetworkMappingToRecoveryPlanCompletedEventHandlerNew = ((AddTestNetworkMappingToRecoveryPlanCompletedEventHandler)(Delegate.Combine(addTestNetworkMappingToRecoveryPlanCompletedEventHandler, value)));
                    AddTestNetworkMappingToRecoveryPlanCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.AddTestNetworkMappingToRecoveryPlanCompletedEvent, addTestNetworkMappingToRecoveryPlanCompletedEventHandlerNew, addTestNetworkMappingToRecoveryPlanCompletedEventHandler);
                } while ((ReferenceEquals(AddTestNetworkMappingToRecoveryPlanCompletedEventHandler2, addTestNetworkMappingToRecoveryPlanCompletedEventHandler) == false));
            }
            // Removing from AddTestNetworkMappingToRecoveryPlanCompleted does not affect the
            // similarly named RemoveTestNetworkMappingFromRecoveryPlanCompleted event below,
            // because their fields are separate.
            remove {
                AddTestNetworkMappingToRecoveryPlanCompletedEventHandler AddTestNetworkMappingToRecoveryPlanCompletedEventHandler2 = this.AddTestNetworkMappingToRecoveryPlanCompletedEvent;
                AddTestNetworkMappingToRecoveryPlanCompletedEventHandler addTestNetworkMappingToRecoveryPlanCompletedEventHandler;
                do {
                    addTestNetworkMappingToRecoveryPlanCompletedEventHandler = AddTestNetworkMappingToRecoveryPlanCompletedEventHandler2;
                    // Value is matched against the snapshot, not against the field's current
                    // content. If the field has moved on, the exchange fails and the match is
                    // redone on the newer list.
                    var addTestNetworkMappingToRecoveryPlanCompletedEventHandlerNew = ((AddTestNetworkMappingToRecoveryPlanCompletedEventHandler)(Delegate.Remove(addTestNetworkMappingToRecoveryPlanCompletedEventHandler, value)));
                    AddTestNetworkMappingToRecoveryPlanCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.AddTestNetworkMappingToRecoveryPlanCompletedEvent, addTestNetworkMappingToRecoveryPlanCompletedEventHandlerNew, addTestNetworkMappingToRecoveryPlanCompletedEventHandler);
                } while ((ReferenceEquals(AddTestNetworkMappingToRecoveryPlanCompletedEventHandler2, addTestNetworkMappingToRecoveryPlanCompletedEventHandler) == false));
            }
        }
        
        /// <remarks/>
        public event RemoveTestNetworkMappingFromRecoveryPlanCompletedEventHandler RemoveTestNetworkMappingFromRecoveryPlanCompleted {
            // A subscription to RemoveTestNetworkMappingFromRecoveryPlanCompleted becomes visible
            // to other threads at the moment the exchange writes the field.
            add {
                RemoveTestNetworkMappingFromRecoveryPlanCompletedEventHandler RemoveTestNetworkMappingFromRecoveryPlanCompletedEventHandler2 = this.RemoveTestNetworkMappingFromRecoveryPlanCompletedEvent;
                RemoveTestNetworkMappingFromRecoveryPlanCompletedEventHandler removeTestNetworkMappingFromRecoveryPlanCompletedEventHandler;
                do {
                    removeTestNetworkMappingFromRecoveryPlanCompletedEventHandler = RemoveTestNetworkMappingFromRecoveryPlanCompletedEventHandler2;
                    // The new list reflects this pass's snapshot. Changes that other threads make
                    // after the snapshot are picked up only through a failed exchange and a retry.
                    var removeTestNetworkMappingFromRecoveryPlanCompletedEventHandlerNew = ((RemoveTestNetworkMappingFromRecoveryPlanCompletedEventHandler)(Delegate.Combine(removeTestNetworkMappingFromRecoveryPlanCompletedEventHandler, value)));
                    RemoveTestNetworkMappingFromRecoveryPlanCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.RemoveTestNetworkMappingFromRecoveryPlanCompletedEvent, removeTestNetworkMappingFromRecoveryPlanCompletedEventHandlerNew, removeTestNetworkMappingFromRecoveryPlanCompletedEventHandler);
                } while ((ReferenceEquals(RemoveTestNetworkMappingFromRecoveryPlanCompletedEventHandler2, removeTestNetworkMappingFromRecoveryPlanCompletedEventHandler) == false));
            }
            // Unsubscribing and then resubscribing the same handler on this event moves it to the
            // end of the invocation list, because the add appends.
            remove {
                RemoveTestNetworkMappingFromRecoveryPlanCompletedEventHandler RemoveTestNetworkMappingFromRecoveryPlanCompletedEventHandler2 = this.RemoveTestNetworkMappingFromRecoveryPlanCompletedEvent;
                RemoveTestNetworkMappingFromRecoveryPlanCompletedEventHandler removeTestNetworkMappingFromRecoveryPlanCompletedEventHandler;
                do {
                    removeTestNetworkMappingFromRecoveryPlanCompletedEventHandler = RemoveTestNetworkMappingFromRecoveryPlanCompletedEventHandler2;
                    // Example: removing A from [A,B,C] gives [B,C], and adding A back afterwards
                    // gives [B,C,A].
                    var removeTestNetworkMappingFromRecoveryPlanCompletedEventHandlerNew = ((RemoveTestNetworkMappingFromRecoveryPlanCompletedEventHandler)(Delegate.Remove(removeTestNetworkMappingFromRecoveryPlanCompletedEventHandler, value)));
                    RemoveTestNetworkMappingFromRecoveryPlanCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.RemoveTestNetworkMappingFromRecoveryPlanCompletedEvent, removeTestNetworkMappingFromRecoveryPlanCompletedEventHandlerNew, removeTestNetworkMappingFromRecoveryPlanCompletedEventHandler);
                } while ((ReferenceEquals(RemoveTestNetworkMappingFromRecoveryPlanCompletedEventHandler2, removeTestNetworkMappingFromRecoveryPlanCompletedEventHandler) == false));
            }
        }
        
        /// <remarks/>
        public event RecoveryPlanHasRunningTaskCompletedEventHandler RecoveryPlanHasRunningTaskCompleted {
            // The add accessor does not raise RecoveryPlanHasRunningTaskCompleted or call the new
            // handler; it only records it.
            add {
                RecoveryPlanHasRunningTaskCompletedEventHandler RecoveryPlanHasRunningTaskCompletedEventHandler2 = this.RecoveryPlanHasRunningTaskCompletedEvent;
                RecoveryPlanHasRunningTaskCompletedEventHandler recoveryPlanHasRunningTaskCompletedEventHandler;
                do {
                    recoveryPlanHasRunningTaskCompletedEventHandler = RecoveryPlanHasRunningTaskCompletedEventHandler2;
                    var recoveryPlanHasRunningTaskCompletedEventHandlerNew = ((RecoveryPlanHasRunningTaskCompletedEventHandler)(Delegate.Combine(recoveryPlanHasRunningTaskCompletedEventHandler, value)));
                    // This is the generic overload of Interlocked.CompareExchange, so its result
                    // is already typed to the event's handler type and needs no cast.
                    RecoveryPlanHasRunningTaskCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.RecoveryPlanHasRunningTaskCompletedEvent, recoveryPlanHasRunningTaskCompletedEventHandlerNew, recoveryPlanHasRunningTaskCompletedEventHandler);
                } while ((ReferenceEquals(RecoveryPlanHasRunningTaskCompletedEventHandler2, recoveryPlanHasRunningTaskCompletedEventHandler) == false));
            }
            // Removing from RecoveryPlanHasRunningTaskCompleted can leave the field null, so any
            // code that invokes it must treat null as having no subscribers.
            remove {
                RecoveryPlanHasRunningTaskCompletedEventHandler RecoveryPlanHasRunningTaskCompletedEventHandler2 = this.RecoveryPlanHasRunningTaskCompletedEvent;
                RecoveryPlanHasRunningTaskCompletedEventHandler recoveryPlanHasRunningTaskCompletedEventHandler;
                do {
                    recoveryPlanHasRunningTaskCompletedEventHandler = RecoveryPlanHasRunningTaskCompletedEventHandler2;
                    // Matching uses delegate equality, so a handler for a static method can be
                    // removed with any delegate created for that same static method.
                    var recoveryPlanHasRunningTaskCompletedEventHandlerNew = ((RecoveryPlanHasRunningTaskCompletedEventHandler)(Delegate.Remove(recoveryPlanHasRunningTaskCompletedEventHandler, value)));
                    RecoveryPlanHasRunningTaskCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.RecoveryPlanHasRunningTaskCompletedEvent, recoveryPlanHasRunningTaskCompletedEventHandlerNew, recoveryPlanHasRunningTaskCompletedEventHandler);
                } while ((ReferenceEquals(RecoveryPlanHasRunningTaskCompletedEventHandler2, recoveryPlanHasRunningTaskCompletedEventHandler) == false));
            }
        }
        
        /// <remarks/>
        public event ListChildRecoveryPlanFoldersCompletedEventHandler ListChildRecoveryPlanFoldersCompleted {
            // ListChildRecoveryPlanFoldersCompleted and ListChildRecoveryPlansCompleted below are
            // separate events with separate fields, so a handler meant for both must be added to
            // each.
            add {
                ListChildRecoveryPlanFoldersCompletedEventHandler ListChildRecoveryPlanFoldersCompletedEventHandler2 = this.ListChildRecoveryPlanFoldersCompletedEvent;
                ListChildRecoveryPlanFoldersCompletedEventHandler listChildRecoveryPlanFoldersCompletedEventHandler;
                do {
                    listChildRecoveryPlanFoldersCompletedEventHandler = ListChildRecoveryPlanFoldersCompletedEventHandler2;
                    // Value may itself be a list built by Combine. Its whole invocation list is
                    // appended, so one add can register several handlers at once.
                    var listChildRecoveryPlanFoldersCompletedEventHandlerNew = ((ListChildRecoveryPlanFoldersCompletedEventHandler)(Delegate.Combine(listChildRecoveryPlanFoldersCompletedEventHandler, value)));
                    ListChildRecoveryPlanFoldersCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.ListChildRecoveryPlanFoldersCompletedEvent, listChildRecoveryPlanFoldersCompletedEventHandlerNew, listChildRecoveryPlanFoldersCompletedEventHandler);
                } while ((ReferenceEquals(ListChildRecoveryPlanFoldersCompletedEventHandler2, listChildRecoveryPlanFoldersCompletedEventHandler) == false));
            }
            // A handler added and removed rapidly on this event from several threads still leaves
            // the field consistent, because every change goes through the same exchange test on
            // one field.
            remove {
                ListChildRecoveryPlanFoldersCompletedEventHandler ListChildRecoveryPlanFoldersCompletedEventHandler2 = this.ListChildRecoveryPlanFoldersCompletedEvent;
                ListChildRecoveryPlanFoldersCompletedEventHandler listChildRecoveryPlanFoldersCompletedEventHandler;
                do {
                    listChildRecoveryPlanFoldersCompletedEventHandler = ListChildRecoveryPlanFoldersCompletedEventHandler2;
                    // If value is a multicast list whose handlers appear in the snapshot but not
                    // as one contiguous run, nothing is removed.
                    var listChildRecoveryPlanFoldersCompletedEventHandlerNew = ((ListChildRecoveryPlanFoldersCompletedEventHandler)(Delegate.Remove(listChildRecoveryPlanFoldersCompletedEventHandler, value)));
                    ListChildRecoveryPlanFoldersCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.ListChildRecoveryPlanFoldersCompletedEvent, listChildRecoveryPlanFoldersCompletedEventHandlerNew, listChildRecoveryPlanFoldersCompletedEventHandler);
                } while ((ReferenceEquals(ListChildRecoveryPlanFoldersCompletedEventHandler2, listChildRecoveryPlanFoldersCompletedEventHandler) == false));
            }
        }
        
        /// <remarks/>
        public event ListChildRecoveryPlansCompletedEventHandler ListChildRecoveryPlansCompleted {
            // Handlers on ListChildRecoveryPlansCompleted run in the order set by successful
            // exchanges, and the accessor offers no way to insert a handler at the front.
            add {
                ListChildRecoveryPlansCompletedEventHandler ListChildRecoveryPlansCompletedEventHandler2 = this.ListChildRecoveryPlansCompletedEvent;
                ListChildRecoveryPlansCompletedEventHandler listChildRecoveryPlansCompletedEventHandler;
                do {
                    listChildRecoveryPlansCompletedEventHandler = ListChildRecoveryPlansCompletedEventHandler2;
                    // Example: with the field at [P] and value Q, the first pass builds [P,Q]. If
                    // the exchange finds [P,R] instead, the retry builds [P,R,Q].
                    var listChildRecoveryPlansCompletedEventHandlerNew = ((ListChildRecoveryPlansCompletedEventHandler)(Delegate.Combine(listChildRecoveryPlansCompletedEventHandler, value)));
                    ListChildRecoveryPlansCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.ListChildRecoveryPlansCompletedEvent, listChildRecoveryPlansCompletedEventHandlerNew, listChildRecoveryPlansCompletedEventHandler);
                } while ((ReferenceEquals(ListChildRecoveryPlansCompletedEventHandler2, listChildRecoveryPlansCompletedEventHandler) == false));
            }
            // Each unsubscribe pass reuses the snapshot already loaded, so after the first read
            // the field is seen again only through the exchange's return value.
            remove {
                ListChildRecoveryPlansCompletedEventHandler ListChildRecoveryPlansCompletedEventHandler2 = this.ListChildRecoveryPlansCompletedEvent;
                ListChildRecoveryPlansCompletedEventHandler listChildRecoveryPlansCompletedEventHandler;
                do {
                    listChildRecoveryPlansCompletedEventHandler = ListChildRecoveryPlansCompletedEventHandler2;
                    // Removing the same handler twice from [Q] gives null on the first call and
                    // leaves null on the second.
                    var listChildRecoveryPlansCompletedEventHandlerNew = ((ListChildRecoveryPlansCompletedEventHandler)(Delegate.Remove(listChildRecoveryPlansCompletedEventHandler, value)));
                    ListChildRecoveryPlansCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.ListChildRecoveryPlansCompletedEvent, listChildRecoveryPlansCompletedEventHandlerNew, listChildRecoveryPlansCompletedEventHandler);
                } while ((ReferenceEquals(ListChildRecoveryPlansCompletedEventHandler2, listChildRecoveryPlansCompletedEventHandler) == false));
            }
        }
        
        /// <remarks/>
        public event GetRecoveryPlanCompletedEventHandler GetRecoveryPlanCompleted {
            // GetRecoveryPlanCompleted is a different event from
            // GetRecoveryPlanRootFolderCompleted at the top of the file; they share part of a
            // name, not a field.
            add {
                GetRecoveryPlanCompletedEventHandler GetRecoveryPlanCompletedEventHandler2 = this.GetRecoveryPlanCompletedEvent;
                GetRecoveryPlanCompletedEventHandler getRecoveryPlanCompletedEventHandler;
                do {
                    getRecoveryPlanCompletedEventHandler = GetRecoveryPlanCompletedEventHandler2;
                    // When value is null, the cast receives the snapshot itself, which may also be
                    // null, and casting null succeeds.
                    var getRecoveryPlanCompletedEventHandlerNew = ((GetRecoveryPlanCompletedEventHandler)(Delegate.Combine(getRecoveryPlanCompletedEventHandler, value)));
                    // Interlocked operations act as a full memory fence, so the list is fully
                    // built before other threads can see it through the field.
                    GetRecoveryPlanCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.GetRecoveryPlanCompletedEvent, getRecoveryPlanCompletedEventHandlerNew, getRecoveryPlanCompletedEventHandler);
                } while ((ReferenceEquals(GetRecoveryPlanCompletedEventHandler2, getRecoveryPlanCompletedEventHandler) == false));
            }
            // Once the handler is gone, further unsubscribes find nothing and leave the field as
            // it is, so repeating a remove is harmless.
            remove {
                GetRecoveryPlanCompletedEventHandler GetRecoveryPlanCompletedEventHandler2 = this.GetRecoveryPlanCompletedEvent;
                GetRecoveryPlanCompletedEventHandler getRecoveryPlanCompletedEventHandler;
                do {
                    getRecoveryPlanCompletedEventHandler = GetRecoveryPlanCompletedEventHandler2;
                    var getRecoveryPlanCompletedEventHandlerNew = ((GetRecoveryPlanCompletedEventHandler)(Delegate.Remove(getRecoveryPlanCompletedEventHandler, value)));
                    GetRecoveryPlanCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.GetRecoveryPlanCompletedEvent, getRecoveryPlanCompletedEventHandlerNew, getRecoveryPlanCompletedEventHandler);
                } while ((ReferenceEquals(GetRecoveryPlanCompletedEventHandler2, getRecoveryPlanCompletedEventHandler) == false));
            }
        }
        
        /// <remarks/>
        public event GetResultCountCompletedEventHandler GetResultCountCompleted {
            // Subscribing to GetResultCountCompleted never waits on a lock, so it cannot deadlock
            // with code that holds other locks while adding handlers.
            add {
                GetResultCountCompletedEventHandler GetResultCountCompletedEventHandler2 = this.GetResultCountCompletedEvent;
                GetResultCountCompletedEventHandler getResultCountCompletedEventHandler;
                do {
                    getResultCountCompletedEventHandler = GetResultCountCompletedEventHandler2;
                    // With n subscribers already present, this pass produces a list of n plus the
                    // number of handlers in value.
                    var getResultCountCompletedEventHandlerNew = ((GetResultCountCompletedEventHandler)(Delegate.Combine(getResultCountCompletedEventHandler, value)));
                    GetResultCountCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.GetResultCountCompletedEvent, getResultCountCompletedEventHandlerNew, getResultCountCompletedEventHandler);
                } while ((ReferenceEquals(GetResultCountCompletedEventHandler2, getResultCountCompletedEventHandler) == false));
            }
            // The remove pass for GetResultCountCompleted keeps every handler outside the matched
            // run in its original order.
            remove {
                GetResultCountCompletedEventHandler GetResultCountCompletedEventHandler2 = this.GetResultCountCompletedEvent;
                GetResultCountCompletedEventHandler getResultCountCompletedEventHandler;
                do {
                    getResultCountCompletedEventHandler = GetResultCountCompletedEventHandler2;
                    // Example: removing A from [A,B,A,C] takes out the later A and gives [A,B,C].
                    var getResultCountCompletedEventHandlerNew = ((GetResultCountCompletedEventHandler)(Delegate.Remove(getResultCountCompletedEventHandler, value)));
                    GetResultCountCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.GetResultCountCompletedEvent, getResultCountCompletedEventHandlerNew, getResultCountCompletedEventHandler);
                } while ((ReferenceEquals(GetResultCountCompletedEventHandler2, getResultCountCompletedEventHandler) == false));
            }
        }
        
        /// <remarks/>
        public event GetRecoveryResultCompletedEventHandler GetRecoveryResultCompleted {
            // GetRecoveryResultCompleted handlers can be added before or after any other event's
            // handlers, because there is no ordering requirement between events.
            add {
                GetRecoveryResultCompletedEventHandler GetRecoveryResultCompletedEventHandler2 = this.GetRecoveryResultCompletedEvent;
                GetRecoveryResultCompletedEventHandler getRecoveryResultCompletedEventHandler;
                do {
                    getRecoveryResultCompletedEventHandler = GetRecoveryResultCompletedEventHandler2;
                    var getRecoveryResultCompletedEventHandlerNew = ((GetRecoveryResultCompletedEventHandler)(Delegate.Combine(getRecoveryResultCompletedEventHandler, value)));
                    // The return value is assigned to the outer local so the next pass starts from
                    // it. Without this assignment the loop would keep comparing against a stale
                    // snapshot and never finish once contended.
                    GetRecoveryResultCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.GetRecoveryResultCompletedEvent, getRecoveryResultCompletedEventHandlerNew, getRecoveryResultCompletedEventHandler);
                } while ((ReferenceEquals(GetRecoveryResultCompletedEventHandler2, getRecoveryResultCompletedEventHandler) == false));
            }
            // Removing a handler from GetRecoveryResultCompleted does not interrupt a call to that
            // handler already running on another thread.
            remove {
                GetRecoveryResultCompletedEventHandler GetRecoveryResultCompletedEventHandler2 = this.GetRecoveryResultCompletedEvent;
                GetRecoveryResultCompletedEventHandler getRecoveryResultCompletedEventHandler;
                do {
                    getRecoveryResultCompletedEventHandler = GetRecoveryResultCompletedEventHandler2;
                    // Example: three threads remove A, B and C from [A,B,C]. Whatever the order of
                    // successful exchanges, the field passes through two intermediate lists and
                    // ends as null.
                    var getRecoveryResultCompletedEventHandlerNew = ((GetRecoveryResultCompletedEventHandler)(Delegate.Remove(getRecoveryResultCompletedEventHandler, value)));
                    GetRecoveryResultCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.GetRecoveryResultCompletedEvent, getRecoveryResultCompletedEventHandlerNew, getRecoveryResultCompletedEventHandler);
                } while ((ReferenceEquals(GetRecoveryResultCompletedEventHandler2, getRecoveryResultCompletedEventHandler) == false));
            }
        }
        
        /// <remarks/>
        public event GetResultLengthCompletedEventHandler GetResultLengthCompleted {
            // A subscription to GetResultLengthCompleted made by one thread is included in another
            // thread's later add, because that add's exchange compares against the field's latest
            // value.
            add {
                GetResultLengthCompletedEventHandler GetResultLengthCompletedEventHandler2 = this.GetResultLengthCompletedEvent;
                GetResultLengthCompletedEventHandler getResultLengthCompletedEventHandler;
                do {
                    getResultLengthCompletedEventHandler = GetResultLengthCompletedEventHandler2;
                    // Even a long invocation list is replaced as one reference, so the list's
                    // length has no effect on atomicity.
                    var getResultLengthCompletedEventHandlerNew = ((GetResultLengthCompletedEventHandler)(Delegate.Combine(getResultLengthCompletedEventHandler, value)));
                    GetResultLengthCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.GetResultLengthCompletedEvent, getResultLengthCompletedEventHandlerNew, getResultLengthCompletedEventHandler);
                } while ((ReferenceEquals(GetResultLengthCompletedEventHandler2, getResultLengthCompletedEventHandler) == false));
            }
            // Removing from GetResultLengthCompleted does not throw for a missing or null handler;
            // both cases leave the list unchanged.
            remove {
                GetResultLengthCompletedEventHandler GetResultLengthCompletedEventHandler2 = this.GetResultLengthCompletedEvent;
                GetResultLengthCompletedEventHandler getResultLengthCompletedEventHandler;
                do {
                    getResultLengthCompletedEventHandler = GetResultLengthCompletedEventHandler2;
                    // Example: removing X from [X,Y] gives [Y], and removing Y next gives null.
                    var getResultLengthCompletedEventHandlerNew = ((GetResultLengthCompletedEventHandler)(Delegate.Remove(getResultLengthCompletedEventHandler, value)));
                    GetResultLengthCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.GetResultLengthCompletedEvent, getResultLengthCompletedEventHandlerNew, getResultLengthCompletedEventHandler);
                } while ((ReferenceEquals(GetResultLengthCompletedEventHandler2, getResultLengthCompletedEventHandler) == false));
            }
        }
        
        /// <remarks/>
        public event RetrieveStatusCompletedEventHandler RetrieveStatusCompleted {
            // RetrieveStatusCompleted subscribes exactly like the other events. Since each
            // accessor repeats the loop inline with no shared helper, any change to the retry
            // logic must be made in every accessor.
            add {
                RetrieveStatusCompletedEventHandler RetrieveStatusCompletedEventHandler2 = this.RetrieveStatusCompletedEvent;
                RetrieveStatusCompletedEventHandler retrieveStatusCompletedEventHandler;
                do {
                    retrieveStatusCompletedEventHandler = RetrieveStatusCompletedEventHandler2;
                    // Example: adding T to [S] gives [S,T], so S runs before T when the list is
                    // invoked.
                    var retrieveStatusCompletedEventHandlerNew = ((RetrieveStatusCompletedEventHandler)(Delegate.Combine(retrieveStatusCompletedEventHandler, value)));
                    // The loop exits after the first pass whenever no other thread wrote
                    // RetrieveStatusCompletedEvent between the snapshot and this call.
                    RetrieveStatusCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.RetrieveStatusCompletedEvent, retrieveStatusCompletedEventHandlerNew, retrieveStatusCompletedEventHandler);
                } while ((ReferenceEquals(RetrieveStatusCompletedEventHandler2, retrieveStatusCompletedEventHandler) == false));
            }
            // The unsubscribe loop for RetrieveStatusCompleted ends as soon as its exchange lands,
            // even when no matching handler was found.
            remove {
                RetrieveStatusCompletedEventHandler RetrieveStatusCompletedEventHandler2 = this.RetrieveStatusCompletedEvent;
                RetrieveStatusCompletedEventHandler retrieveStatusCompletedEventHandler;
                do {
                    retrieveStatusCompletedEventHandler = RetrieveStatusCompletedEventHandler2;
                    // Removing T from [S,T] gives [S], while removing the whole list [S,T] as one
                    // value gives null.
                    var retrieveStatusCompletedEventHandlerNew = ((RetrieveStatusCompletedEventHandler)(Delegate.Remove(retrieveStatusCompletedEventHandler, value)));
                    RetrieveStatusCompletedEventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.RetrieveStatusCompletedEvent, retrieveStatusCompletedEventHandlerNew, retrieveStatusCompletedEventHandler);
                } while ((ReferenceEquals(RetrieveStatusCompletedEventHandler2, retrieveStatusCompletedEventHandler) == false));
            }
        }
    }
}
