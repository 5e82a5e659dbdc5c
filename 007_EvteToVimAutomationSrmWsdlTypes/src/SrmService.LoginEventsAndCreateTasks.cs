/*
 * Exposes remote SOAP operations as proxy methods, and their outcomes as thread-safe completion
 * events, on the partial SrmService class. The event accessors change their backing delegate
 * fields with a lock-free read, rebuild and compare-and-swap loop, so handlers can be added and
 * removed from any thread. An operation appears in up to four shapes. A blocking call passes the
 * operation name and a one-element argument array holding the ManagedObjectReference to Invoke and
 * casts element 0 of the result. A Begin/End pair wraps BeginInvoke and EndInvoke. A pair of
 * ...Async overloads hands a lazily cached SendOrPostCallback to InvokeAsync, and that callback
 * turns InvokeCompletedEventArgs into a typed event.
 */
namespace EvteTo.VimAutomation.Srm.WsdlTypes {
    public partial class SrmService : SrmServiceBase {
        
        /// <summary>
        /// Subscription point backed by the IsRemoveProtectionGroupCompleteCompletedEvent field.
        /// Its custom accessors replace that field without taking a lock, so two threads
        /// subscribing at once cannot overwrite each other's handler.
        /// </summary>
        public event IsRemoveProtectionGroupCompleteCompletedEventHandler IsRemoveProtectionGroupCompleteCompleted {
            add {
                // Snapshot of the current delegate list, which the swap below uses as its
                // comparand.
                IsRemoveProtectionGroupCompleteCompletedEventHandler handler = this.IsRemoveProtectionGroupCompleteCompletedEvent;
                IsRemoveProtectionGroupCompleteCompletedEventHandler handler2;
                do {
                    // handler2 keeps the snapshot this attempt is built on, while handler will
                    // receive whatever the field actually held at the moment of the swap.
                    handler2 = handler;
                    // Combine builds a new invocation list and leaves the snapshot unchanged. With
                    // a null snapshot the result is just value, and adding the same handler twice
                    // makes it run twice.
                    var value2 = (IsRemoveProtectionGroupCompleteCompletedEventHandler)System.Delegate.Combine(handler2, value);
                    // The field is replaced only if it still references the snapshot, and
                    // CompareExchange returns the field's prior value in either case. Example:
                    // threads adding A and B both read null. A's swap succeeds and stores A. B's
                    // swap gets A back instead of null, so B loops with A as its snapshot and
                    // stores A+B.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.IsRemoveProtectionGroupCompleteCompletedEvent, value2, handler2);
                } while ((object)handler != (object)handler2);
            }
            remove {
                // Removal follows the same read, rebuild and compare-and-swap cycle as adding, so
                // a concurrent add is not lost.
                IsRemoveProtectionGroupCompleteCompletedEventHandler handler = this.IsRemoveProtectionGroupCompleteCompletedEvent;
                IsRemoveProtectionGroupCompleteCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // Remove drops the last occurrence of value from the snapshot. If value is
                    // absent or null, the snapshot comes back unchanged, and removing the only
                    // handler yields null.
                    var value2 = (IsRemoveProtectionGroupCompleteCompletedEventHandler)System.Delegate.Remove(handler2, value);
                    // If another thread changed the field first, the returned reference differs
                    // from the snapshot and the loop retries against the newer list. The casts to
                    // object keep the loop test a reference comparison rather than delegate
                    // equality.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.IsRemoveProtectionGroupCompleteCompletedEvent, value2, handler2);
                } while ((object)handler != (object)handler2);
            }
        }
        
        /// <summary>
        /// Completion event for GetRemoveProtectionGroupResult, guarded by the same lock-free
        /// pattern over its own backing field.
        /// </summary>
        public event GetRemoveProtectionGroupResultCompletedEventHandler GetRemoveProtectionGroupResultCompleted {
            add {
                // Each attempt works from a local copy of the field, so Combine never sees a list
                // that changes underneath it.
                GetRemoveProtectionGroupResultCompletedEventHandler handler = this.GetRemoveProtectionGroupResultCompletedEvent;
                GetRemoveProtectionGroupResultCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    var value2 = (GetRemoveProtectionGroupResultCompletedEventHandler)System.Delegate.Combine(handler2, value);
                    // A failed swap wastes only the combined delegate it built; nothing is written
                    // to the field until the comparand matches.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetRemoveProtectionGroupResultCompletedEvent, value2, handler2);
                } while ((object)handler != (object)handler2);
            }
            remove {
                GetRemoveProtectionGroupResultCompletedEventHandler handler = this.GetRemoveProtectionGroupResultCompletedEvent;
                GetRemoveProtectionGroupResultCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // Delegate lists are immutable, so Remove returns a new list, and any thread
                    // already invoking the old list finishes with the old handlers.
                    var value2 = (GetRemoveProtectionGroupResultCompletedEventHandler)System.Delegate.Remove(handler2, value);
                    // Example: the list is A+B, and one thread removes A while another adds C. If
                    // the add swaps first, the remove's CompareExchange returns A+B+C, so the loop
                    // reruns and stores B+C.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetRemoveProtectionGroupResultCompletedEvent, value2, handler2);
                } while ((object)handler != (object)handler2);
            }
        }
        
        /// <summary>
        /// Subscription for RetrieveContent completions, with add and remove made safe to call from
        /// several threads at once.
        /// </summary>
        public event RetrieveContentCompletedEventHandler RetrieveContentCompleted {
            add {
                RetrieveContentCompletedEventHandler handler = this.RetrieveContentCompletedEvent;
                RetrieveContentCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // Adding a null value returns the snapshot itself, so the swap writes back the
                    // identical reference and the loop ends after one pass.
                    var value2 = (RetrieveContentCompletedEventHandler)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.RetrieveContentCompletedEvent, value2, handler2);
                } while ((object)handler != (object)handler2);
            }
            remove {
                RetrieveContentCompletedEventHandler handler = this.RetrieveContentCompletedEvent;
                RetrieveContentCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // Removing a handler that was never added likewise returns the same list
                    // instance, leaving the field as it was.
                    var value2 = (RetrieveContentCompletedEventHandler)System.Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.RetrieveContentCompletedEvent, value2, handler2);
                } while ((object)handler != (object)handler2);
            }
        }

        /// <summary>
        /// Completion event for the locale login operation; its accessors use the compare-and-swap
        /// loop shared by every event here.
        /// </summary>
        public event SrmLoginLocaleCompletedEventHandler SrmLoginLocaleCompleted {
            add {
                SrmLoginLocaleCompletedEventHandler handler = this.SrmLoginLocaleCompletedEvent;
                SrmLoginLocaleCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // Combine appends value after the existing handlers, so handlers run in the
                    // order they were subscribed.
                    var value2 = (SrmLoginLocaleCompletedEventHandler)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.SrmLoginLocaleCompletedEvent, value2, handler2);
                } while ((object)handler != (object)handler2);
            }
            remove {
                SrmLoginLocaleCompletedEventHandler handler = this.SrmLoginLocaleCompletedEvent;
                SrmLoginLocaleCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    var value2 = (SrmLoginLocaleCompletedEventHandler)System.Delegate.Remove(handler2, value);
                    // The loop has no retry limit. It repeats only while other threads keep
                    // changing this field between the read and the swap.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.SrmLoginLocaleCompletedEvent, value2, handler2);
                } while ((object)handler != (object)handler2);
            }
        }

        /// <summary>
        /// Token-based counterpart of the locale login event, with identical lock-free accessors
        /// over SrmLoginByTokenLocaleCompletedEvent.
        /// </summary>
        public event SrmLoginByTokenLocaleCompletedEventHandler SrmLoginByTokenLocaleCompleted {
            add {
                SrmLoginByTokenLocaleCompletedEventHandler handler = this.SrmLoginByTokenLocaleCompletedEvent;
                SrmLoginByTokenLocaleCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    var value2 = (SrmLoginByTokenLocaleCompletedEventHandler)System.Delegate.Combine(handler2, value);
                    // Success is judged by the reference identity of the returned delegate, not by
                    // comparing which handlers the lists contain.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.SrmLoginByTokenLocaleCompletedEvent, value2, handler2);
                } while ((object)handler != (object)handler2);
            }
            remove {
                SrmLoginByTokenLocaleCompletedEventHandler handler = this.SrmLoginByTokenLocaleCompletedEvent;
                SrmLoginByTokenLocaleCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    var value2 = (SrmLoginByTokenLocaleCompletedEventHandler)System.Delegate.Remove(handler2, value);
                    // Two equal but distinct list instances would still fail this comparison,
                    // which is why the returned value is compared by reference rather than by
                    // value.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.SrmLoginByTokenLocaleCompletedEvent, value2, handler2);
                } while ((object)handler != (object)handler2);
            }
        }

        /// <summary>
        /// Completion event for the sites login operation.
        /// </summary>
        public event SrmLoginSitesCompletedEventHandler SrmLoginSitesCompleted {
            add {
                SrmLoginSitesCompletedEventHandler handler = this.SrmLoginSitesCompletedEvent;
                SrmLoginSitesCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // The cast back to SrmLoginSitesCompletedEventHandler is needed because
                    // Combine is typed to return the base Delegate.
                    var value2 = (SrmLoginSitesCompletedEventHandler)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.SrmLoginSitesCompletedEvent, value2, handler2);
                } while ((object)handler != (object)handler2);
            }
            remove {
                SrmLoginSitesCompletedEventHandler handler = this.SrmLoginSitesCompletedEvent;
                SrmLoginSitesCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    var value2 = (SrmLoginSitesCompletedEventHandler)System.Delegate.Remove(handler2, value);
                    // A remove that races with another remove of the same handler ends with only
                    // one occurrence gone, because the second attempt retries against the already
                    // shortened list.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.SrmLoginSitesCompletedEvent, value2, handler2);
                } while ((object)handler != (object)handler2);
            }
        }

        /// <summary>
        /// Completion event for the token-based sites login, kept in its own backing field so its
        /// handlers are independent of the password-based variant.
        /// </summary>
        public event SrmLoginSitesByTokenCompletedEventHandler SrmLoginSitesByTokenCompleted {
            add {
                SrmLoginSitesByTokenCompletedEventHandler handler = this.SrmLoginSitesByTokenCompletedEvent;
                SrmLoginSitesByTokenCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    var value2 = (SrmLoginSitesByTokenCompletedEventHandler)System.Delegate.Combine(handler2, value);
                    // Only this event's field is swapped, so concurrent subscriptions to different
                    // events never force each other to retry.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.SrmLoginSitesByTokenCompletedEvent, value2, handler2);
                } while ((object)handler != (object)handler2);
            }
            remove {
                SrmLoginSitesByTokenCompletedEventHandler handler = this.SrmLoginSitesByTokenCompletedEvent;
                SrmLoginSitesByTokenCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    var value2 = (SrmLoginSitesByTokenCompletedEventHandler)System.Delegate.Remove(handler2, value);
                    // When the last handler is removed, the field becomes null, which the raising
                    // code must treat as "no subscribers".
                    handler = System.Threading.Interlocked.CompareExchange(ref this.SrmLoginSitesByTokenCompletedEvent, value2, handler2);
                } while ((object)handler != (object)handler2);
            }
        }

        /// <summary>
        /// Completion event for the remote site login operation.
        /// </summary>
        public event SrmLoginRemoteSiteCompletedEventHandler SrmLoginRemoteSiteCompleted {
            add {
                SrmLoginRemoteSiteCompletedEventHandler handler = this.SrmLoginRemoteSiteCompletedEvent;
                SrmLoginRemoteSiteCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    var value2 = (SrmLoginRemoteSiteCompletedEventHandler)System.Delegate.Combine(handler2, value);
                    // The new list is published only through this atomic exchange, so readers see
                    // either the old list or the complete new one, never a half-built list.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.SrmLoginRemoteSiteCompletedEvent, value2, handler2);
                } while ((object)handler != (object)handler2);
            }
            remove {
                SrmLoginRemoteSiteCompletedEventHandler handler = this.SrmLoginRemoteSiteCompletedEvent;
                SrmLoginRemoteSiteCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    var value2 = (SrmLoginRemoteSiteCompletedEventHandler)System.Delegate.Remove(handler2, value);
                    // The swap returns the field's prior value, which drives the retry test that
                    // follows.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.SrmLoginRemoteSiteCompletedEvent, value2, handler2);
                } while ((object)handler != (object)handler2);
            }
        }

        /// <summary>
        /// Completion event for the token-based remote site login, using the same accessor pattern.
        /// </summary>
        public event SrmLoginRemoteSiteByTokenCompletedEventHandler SrmLoginRemoteSiteByTokenCompleted {
            add {
                SrmLoginRemoteSiteByTokenCompletedEventHandler handler = this.SrmLoginRemoteSiteByTokenCompletedEvent;
                SrmLoginRemoteSiteByTokenCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    var value2 = (SrmLoginRemoteSiteByTokenCompletedEventHandler)System.Delegate.Combine(handler2, value);
                    // Example: with handlers X and Y already present, adding Z stores X+Y+Z, and a
                    // later removal of Y stores X+Z.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.SrmLoginRemoteSiteByTokenCompletedEvent, value2, handler2);
                } while ((object)handler != (object)handler2);
            }
            remove {
                SrmLoginRemoteSiteByTokenCompletedEventHandler handler = this.SrmLoginRemoteSiteByTokenCompletedEvent;
                SrmLoginRemoteSiteByTokenCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    var value2 = (SrmLoginRemoteSiteByTokenCompletedEventHandler)System.Delegate.Remove(handler2, value);
                    // Removing a multicast value removes that exact run of handlers only if it
                    // appears contiguously in the list; otherwise the list is left unchanged.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.SrmLoginRemoteSiteByTokenCompletedEvent, value2, handler2);
                } while ((object)handler != (object)handler2);
            }
        }

        /// <summary>
        /// Completion event for the locale logout operation.
        /// </summary>
        public event SrmLogoutLocaleCompletedEventHandler SrmLogoutLocaleCompleted {
            add {
                SrmLogoutLocaleCompletedEventHandler handler = this.SrmLogoutLocaleCompletedEvent;
                SrmLogoutLocaleCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    var value2 = (SrmLogoutLocaleCompletedEventHandler)System.Delegate.Combine(handler2, value);
                    // A thread that loses the race does not block; it just rebuilds from the newer
                    // list and tries again.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.SrmLogoutLocaleCompletedEvent, value2, handler2);
                } while ((object)handler != (object)handler2);
            }
            remove {
                SrmLogoutLocaleCompletedEventHandler handler = this.SrmLogoutLocaleCompletedEvent;
                SrmLogoutLocaleCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    var value2 = (SrmLogoutLocaleCompletedEventHandler)System.Delegate.Remove(handler2, value);
                    // Removal stays lock-free, so it is safe to unsubscribe from inside a handler
                    // without deadlocking on a monitor.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.SrmLogoutLocaleCompletedEvent, value2, handler2);
                } while ((object)handler != (object)handler2);
            }
        }

        /// <summary>
        /// Completion event for the solution user information query.
        /// </summary>
        public event GetSolutionUserInfoCompletedEventHandler GetSolutionUserInfoCompleted {
            add {
                GetSolutionUserInfoCompletedEventHandler handler = this.GetSolutionUserInfoCompletedEvent;
                GetSolutionUserInfoCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    var value2 = (GetSolutionUserInfoCompletedEventHandler)System.Delegate.Combine(handler2, value);
                    // The same handler instance may be added more than once; each addition extends
                    // the list and each removal takes off one occurrence.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetSolutionUserInfoCompletedEvent, value2, handler2);
                } while ((object)handler != (object)handler2);
            }
            remove {
                GetSolutionUserInfoCompletedEventHandler handler = this.GetSolutionUserInfoCompletedEvent;
                GetSolutionUserInfoCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    var value2 = (GetSolutionUserInfoCompletedEventHandler)System.Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetSolutionUserInfoCompletedEvent, value2, handler2);
                } while ((object)handler != (object)handler2);
            }
        }

        /// <summary>
        /// Completion event for the paired site query.
        /// </summary>
        public event GetPairedSiteCompletedEventHandler GetPairedSiteCompleted {
            add {
                GetPairedSiteCompletedEventHandler handler = this.GetPairedSiteCompletedEvent;
                GetPairedSiteCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    var value2 = (GetPairedSiteCompletedEventHandler)System.Delegate.Combine(handler2, value);
                    // Concurrent adds from N threads each succeed after at most as many retries as
                    // there were competing swaps, and all N handlers end up in the list.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetPairedSiteCompletedEvent, value2, handler2);
                } while ((object)handler != (object)handler2);
            }
            remove {
                GetPairedSiteCompletedEventHandler handler = this.GetPairedSiteCompletedEvent;
                GetPairedSiteCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    var value2 = (GetPairedSiteCompletedEventHandler)System.Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetPairedSiteCompletedEvent, value2, handler2);
                } while ((object)handler != (object)handler2);
            }
        }

        /// <summary>
        /// Completion event for the paired site's solution user information query.
        /// </summary>
        public event GetPairedSiteSolutionUserInfoCompletedEventHandler GetPairedSiteSolutionUserInfoCompleted {
            add {
                GetPairedSiteSolutionUserInfoCompletedEventHandler handler = this.GetPairedSiteSolutionUserInfoCompletedEvent;
                GetPairedSiteSolutionUserInfoCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    var value2 = (GetPairedSiteSolutionUserInfoCompletedEventHandler)System.Delegate.Combine(handler2, value);
                    // The snapshot captured for this attempt is exactly what CompareExchange must
                    // still find in the field for the write to take effect.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetPairedSiteSolutionUserInfoCompletedEvent, value2, handler2);
                } while ((object)handler != (object)handler2);
            }
            remove {
                GetPairedSiteSolutionUserInfoCompletedEventHandler handler = this.GetPairedSiteSolutionUserInfoCompletedEvent;
                GetPairedSiteSolutionUserInfoCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    var value2 = (GetPairedSiteSolutionUserInfoCompletedEventHandler)System.Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetPairedSiteSolutionUserInfoCompletedEvent, value2, handler2);
                } while ((object)handler != (object)handler2);
            }
        }

        /// <summary>
        /// Completion event for the site name query.
        /// </summary>
        public event GetSiteNameCompletedEventHandler GetSiteNameCompleted {
            add {
                GetSiteNameCompletedEventHandler handler = this.GetSiteNameCompletedEvent;
                GetSiteNameCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    var value2 = (GetSiteNameCompletedEventHandler)System.Delegate.Combine(handler2, value);
                    // If the field held null, Combine yields just value, and the swap from null to
                    // value succeeds unless another thread subscribed first.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetSiteNameCompletedEvent, value2, handler2);
                } while ((object)handler != (object)handler2);
            }
            remove {
                GetSiteNameCompletedEventHandler handler = this.GetSiteNameCompletedEvent;
                GetSiteNameCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    var value2 = (GetSiteNameCompletedEventHandler)System.Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetSiteNameCompletedEvent, value2, handler2);
                } while ((object)handler != (object)handler2);
            }
        }

        /// <summary>
        /// Completion event for the local site information query.
        /// </summary>
        public event GetLocalSiteInfoCompletedEventHandler GetLocalSiteInfoCompleted {
            add {
                GetLocalSiteInfoCompletedEventHandler handler = this.GetLocalSiteInfoCompletedEvent;
                GetLocalSiteInfoCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    var value2 = (GetLocalSiteInfoCompletedEventHandler)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetLocalSiteInfoCompletedEvent, value2, handler2);
                } while ((object)handler != (object)handler2);
            }
            remove {
                GetLocalSiteInfoCompletedEventHandler handler = this.GetLocalSiteInfoCompletedEvent;
                GetLocalSiteInfoCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    var value2 = (GetLocalSiteInfoCompletedEventHandler)System.Delegate.Remove(handler2, value);
                    // The loop ends when the value CompareExchange returns matches the snapshot,
                    // meaning the swap succeeded.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetLocalSiteInfoCompletedEvent, value2, handler2);
                } while ((object)handler != (object)handler2);
            }
        }

        /// <summary>
        /// Completion event for device discovery, the last of the events guarded by the
        /// compare-and-swap accessors.
        /// </summary>
        public event DiscoverDevicesCompletedEventHandler DiscoverDevicesCompleted {
            add {
                DiscoverDevicesCompletedEventHandler handler = this.DiscoverDevicesCompletedEvent;
                DiscoverDevicesCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    var value2 = (DiscoverDevicesCompletedEventHandler)System.Delegate.Combine(handler2, value);
                    // The same read, combine and swap sequence as every other add accessor,
                    // applied to DiscoverDevicesCompletedEvent.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.DiscoverDevicesCompletedEvent, value2, handler2);
                } while ((object)handler != (object)handler2);
            }
            remove {
                DiscoverDevicesCompletedEventHandler handler = this.DiscoverDevicesCompletedEvent;
                DiscoverDevicesCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    var value2 = (DiscoverDevicesCompletedEventHandler)System.Delegate.Remove(handler2, value);
                    // The same removal loop, applied to DiscoverDevicesCompletedEvent.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.DiscoverDevicesCompletedEvent, value2, handler2);
                } while ((object)handler != (object)handler2);
            }
        }

        /// <summary>
        /// Declares the SOAP action urn:srm0/5.0, the urn:srm0 namespace for both request and
        /// response, literal encoding and wrapped parameters. The message body is therefore a
        /// single element named after the operation that holds _this, and the return attribute maps
        /// the reply's returnval element to the result.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public bool IsCreateProtectionGroupComplete(ManagedObjectReference _this) {
            // Sends the operation name with a one-element argument array, whose position must line
            // up with the method's single parameter _this.
            object[] results = this.Invoke("IsCreateProtectionGroupComplete", new object[] {
                        _this});
            // results[0] holds the deserialized returnval. The cast unboxes it, so a missing value
            // would throw rather than read as false.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking. callback and asyncState pass straight through,
        /// and the returned IAsyncResult must later be handed to
        /// EndIsCreateProtectionGroupComplete.
        /// </summary>
        public System.IAsyncResult BeginIsCreateProtectionGroupComplete(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("IsCreateProtectionGroupComplete", new object[] {
                        _this}, callback, asyncState);
        }
        
        public bool EndIsCreateProtectionGroupComplete(System.IAsyncResult asyncResult) {
            // Collects the result array of the call begun by BeginIsCreateProtectionGroupComplete;
            // element 0 is again the boolean returnval.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState, so every call made through it reports
        /// a null UserState in its completion event.
        /// </summary>
        public void IsCreateProtectionGroupCompleteAsync(ManagedObjectReference _this) {
            this.IsCreateProtectionGroupCompleteAsync(_this, null);
        }
        
        public void IsCreateProtectionGroupCompleteAsync(ManagedObjectReference _this, object userState) {
            // The callback delegate is created on first use and cached in a field, so later calls
            // reuse the same SendOrPostCallback instead of allocating a new one.
            if ((this.IsCreateProtectionGroupCompleteOperationCompleted == null)) {
                this.IsCreateProtectionGroupCompleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsCreateProtectionGroupCompleteOperationCompleted);
            }
            // InvokeAsync starts the request and later hands its outcome to the cached callback.
            // userState travels with the request into the event arguments.
            this.InvokeAsync("IsCreateProtectionGroupComplete", new object[] {
                        _this}, this.IsCreateProtectionGroupCompleteOperationCompleted, userState);
        }



        /// <summary>
        /// Completion callback for IsCreateProtectionGroupCompleteAsync; it turns the generic
        /// outcome into typed arguments and raises IsCreateProtectionGroupCompleteCompleted.
        /// </summary>
        private void OnIsCreateProtectionGroupCompleteOperationCompleted(object arg) {
            // With no subscriber, the outcome, including any Error, is discarded.
            if ((this.IsCreateProtectionGroupCompleteCompleted != null)) {
                // arg is the InvokeCompletedEventArgs for this request; the cast throws if the
                // callback is ever given anything else.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed to the typed arguments in
                // that order, and reading the boolean result is left to
                // IsCreateProtectionGroupCompleteCompletedEventArgs.
                this.IsCreateProtectionGroupCompleteCompleted(this, new IsCreateProtectionGroupCompleteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same SOAP binding as the other operations; here the returnval element maps to a
        /// TaskInfo.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public TaskInfo GetCreateProtectionGroupResult(ManagedObjectReference _this) {
            // Issues the GetCreateProtectionGroupResult request for the object that _this refers
            // to.
            object[] results = this.Invoke("GetCreateProtectionGroupResult", new object[] {
                        _this});
            // A reference-type cast, so a missing returnval comes back as null instead of
            // throwing, unlike the boolean completion check.
            return ((TaskInfo)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking form; pair it with EndGetCreateProtectionGroupResult using the IAsyncResult
        /// it returns.
        /// </summary>
        public System.IAsyncResult BeginGetCreateProtectionGroupResult(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCreateProtectionGroupResult", new object[] {
                        _this}, callback, asyncState);
        }
        
        public TaskInfo EndGetCreateProtectionGroupResult(System.IAsyncResult asyncResult) {
            // Passing an IAsyncResult from a different Begin call would yield another operation's
            // results, which this cast to TaskInfo does not expect.
            object[] results = this.EndInvoke(asyncResult);
            return ((TaskInfo)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetCreateProtectionGroupResultAsync(ManagedObjectReference _this) {
            this.GetCreateProtectionGroupResultAsync(_this, null);
        }
        
        public void GetCreateProtectionGroupResultAsync(ManagedObjectReference _this, object userState) {
            // The lazy initialization makes the first Async call create the callback, and all
            // later calls share it.
            if ((this.GetCreateProtectionGroupResultOperationCompleted == null)) {
                this.GetCreateProtectionGroupResultOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCreateProtectionGroupResultOperationCompleted);
            }
            // The completion is routed to OnGetCreateProtectionGroupResultOperationCompleted
            // through the cached callback.
            this.InvokeAsync("GetCreateProtectionGroupResult", new object[] {
                        _this}, this.GetCreateProtectionGroupResultOperationCompleted, userState);
        }
        
        private void OnGetCreateProtectionGroupResultOperationCompleted(object arg) {
            // The event is raised only when at least one handler is attached; otherwise the
            // TaskInfo result is not read at all.
            if ((this.GetCreateProtectionGroupResultCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetCreateProtectionGroupResultCompletedEventArgs receives the raw results array,
                // with the TaskInfo in element 0.
                this.GetCreateProtectionGroupResultCompleted(this, new GetCreateProtectionGroupResultCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding; the returnval element maps to a ManagedObjectReference.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference GetNewProtectionGroup(ManagedObjectReference _this) {
            // Issues GetNewProtectionGroup with _this as its only argument.
            object[] results = this.Invoke("GetNewProtectionGroup", new object[] {
                        _this});
            // Returns the reference found in element 0, or null if the reply carried none.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous start of GetNewProtectionGroup, completed by EndGetNewProtectionGroup.
        /// </summary>
        public System.IAsyncResult BeginGetNewProtectionGroup(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetNewProtectionGroup", new object[] {
                        _this}, callback, asyncState);
        }
        
        public ManagedObjectReference EndGetNewProtectionGroup(System.IAsyncResult asyncResult) {
            // Retrieves the results of the call started by BeginGetNewProtectionGroup.
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        public void GetNewProtectionGroupAsync(ManagedObjectReference _this) {
            // Forwards with a null userState, so handlers get a null UserState.
            this.GetNewProtectionGroupAsync(_this, null);
        }
        
        public void GetNewProtectionGroupAsync(ManagedObjectReference _this, object userState) {
            // Builds the callback once and stores it in GetNewProtectionGroupOperationCompleted
            // for reuse.
            if ((this.GetNewProtectionGroupOperationCompleted == null)) {
                this.GetNewProtectionGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewProtectionGroupOperationCompleted);
            }
            // Starts the request, passing the cached callback and userState.
            this.InvokeAsync("GetNewProtectionGroup", new object[] {
                        _this}, this.GetNewProtectionGroupOperationCompleted, userState);
        }
        
        private void OnGetNewProtectionGroupOperationCompleted(object arg) {
            // Skips all work when GetNewProtectionGroupCompleted has no subscribers.
            if ((this.GetNewProtectionGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the outcome in GetNewProtectionGroupCompletedEventArgs, with this proxy as
                // the sender.
                this.GetNewProtectionGroupCompleted(this, new GetNewProtectionGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Same binding; the returnval element maps to a boolean.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public bool IsCreateRecoveryPlanComplete(ManagedObjectReference _this) {
            // Issues IsCreateRecoveryPlanComplete with _this as its only argument.
            object[] results = this.Invoke("IsCreateRecoveryPlanComplete", new object[] {
                        _this});
            // Unboxes element 0, so a null result throws a NullReferenceException here.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking form, finished by EndIsCreateRecoveryPlanComplete.
        /// </summary>
        public System.IAsyncResult BeginIsCreateRecoveryPlanComplete(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("IsCreateRecoveryPlanComplete", new object[] {
                        _this}, callback, asyncState);
        }
        
        public bool EndIsCreateRecoveryPlanComplete(System.IAsyncResult asyncResult) {
            // Gets the result array of the matching Begin call; element 0 holds the boolean.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void IsCreateRecoveryPlanCompleteAsync(ManagedObjectReference _this) {
            // Forwards with a null userState.
            this.IsCreateRecoveryPlanCompleteAsync(_this, null);
        }
        
        public void IsCreateRecoveryPlanCompleteAsync(ManagedObjectReference _this, object userState) {
            // One callback is created lazily and then shared by every
            // IsCreateRecoveryPlanCompleteAsync call on this proxy.
            if ((this.IsCreateRecoveryPlanCompleteOperationCompleted == null)) {
                this.IsCreateRecoveryPlanCompleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsCreateRecoveryPlanCompleteOperationCompleted);
            }
            // Starts the request; its completion is routed to
            // OnIsCreateRecoveryPlanCompleteOperationCompleted.
            this.InvokeAsync("IsCreateRecoveryPlanComplete", new object[] {
                        _this}, this.IsCreateRecoveryPlanCompleteOperationCompleted, userState);
        }
        
        private void OnIsCreateRecoveryPlanCompleteOperationCompleted(object arg) {
            // No subscribers means the result is dropped.
            if ((this.IsCreateRecoveryPlanCompleteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises IsCreateRecoveryPlanCompleteCompleted with the request's results, error,
                // cancellation flag and user state.
                this.IsCreateRecoveryPlanCompleteCompleted(this, new IsCreateRecoveryPlanCompleteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding; the returnval element maps to a LocalizedMethodFault.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public LocalizedMethodFault GetCreateRecovryPlanFailure(ManagedObjectReference _this) {
            // Issues GetCreateRecovryPlanFailure, using the operation name exactly as spelled
            // here, since it must match the remote operation.
            object[] results = this.Invoke("GetCreateRecovryPlanFailure", new object[] {
                        _this});
            // The fault arrives as an ordinary return value, which may be null; this method
            // returns it rather than throwing it.
            return ((LocalizedMethodFault)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking form, finished by EndGetCreateRecovryPlanFailure.
        /// </summary>
        public System.IAsyncResult BeginGetCreateRecovryPlanFailure(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCreateRecovryPlanFailure", new object[] {
                        _this}, callback, asyncState);
        }
        
        public LocalizedMethodFault EndGetCreateRecovryPlanFailure(System.IAsyncResult asyncResult) {
            // Gets the results of the matching Begin call; element 0 holds the fault value.
            object[] results = this.EndInvoke(asyncResult);
            return ((LocalizedMethodFault)(results[0]));
        }
        
        public void GetCreateRecovryPlanFailureAsync(ManagedObjectReference _this) {
            // Forwards with a null userState.
            this.GetCreateRecovryPlanFailureAsync(_this, null);
        }
        
        public void GetCreateRecovryPlanFailureAsync(ManagedObjectReference _this, object userState) {
            // Creates and caches the completion callback on first use.
            if ((this.GetCreateRecovryPlanFailureOperationCompleted == null)) {
                this.GetCreateRecovryPlanFailureOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCreateRecovryPlanFailureOperationCompleted);
            }
            // Starts the request with the cached callback and the caller's userState.
            this.InvokeAsync("GetCreateRecovryPlanFailure", new object[] {
                        _this}, this.GetCreateRecovryPlanFailureOperationCompleted, userState);
        }
        
        private void OnGetCreateRecovryPlanFailureOperationCompleted(object arg) {
            // The event is raised only when handlers are attached.
            if ((this.GetCreateRecovryPlanFailureCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the outcome in GetCreateRecovryPlanFailureCompletedEventArgs for
                // subscribers.
                this.GetCreateRecovryPlanFailureCompleted(this, new GetCreateRecovryPlanFailureCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding; the returnval element maps to a ManagedObjectReference.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference GetNewRecoveryPlan(ManagedObjectReference _this) {
            // Issues GetNewRecoveryPlan with _this as its only argument.
            object[] results = this.Invoke("GetNewRecoveryPlan", new object[] {
                        _this});
            // Returns element 0 as a ManagedObjectReference, or null if the reply carried none.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// Starts GetNewRecoveryPlan without blocking; callback and asyncState go through unchanged
        /// to BeginInvoke.
        /// </summary>
        public System.IAsyncResult BeginGetNewRecoveryPlan(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetNewRecoveryPlan", new object[] {
                        _this}, callback, asyncState);
        }
    }
}
