using System;
using System.Collections.Generic;
using EvteTo.VimAutomation.ViCore.Interop.V1.Alarm;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Alarm;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1.Service;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Service
{
    /// <summary>
    /// Contract for reading, creating, changing and removing alarm definitions together with their
    /// actions, action triggers and triggers.
    /// </summary>
    public interface AlarmService
    {
        #region Get Alarm Definition
        /// <summary>
        /// Gets the Alarm definition with id / name / entity
        /// </summary>
        /// <param name="name">Name of the alarm definition.</param>
        /// <param name="id">Id of the alarm definition.</param>
        /// <param name="entity">Entity of the alarm definition.</param>
        /// <param name="enabled">if alarm definition is enabled.</param>
        /// <returns>Alarm Definition Interop object.</returns>
        List<AlarmDefinitionInterop> GetAlarmDefinition(string[] name, string[] id, VIObjectInterop[] entity,
                                                        bool? enabled);
        #endregion

        #region Get Alarm Action

        /// <summary>
        /// Gets the alarm action for one or multiple specific alarm definitions.
        /// </summary>
        /// <param name="alarmDefinitionInterops">Alarm Definition for which alarm action has to be retrieved.</param>
        /// <param name="actionTypes">Action Type.<see cref="ActionType"/></param>
        /// <returns>One or more alarm action interop objects.</returns>
        List<AlarmActionInterop> GetAlarmAction(AlarmDefinitionInterop[] alarmDefinitionInterops,
                                                ActionType[] actionTypes);

        #endregion

        #region Get Alarm Action Trigger

        /// <summary>
        /// Gets the alarm action triggers for one or more alarm actions.
        /// </summary>
        /// <param name="alarmActions">Alarm action object for which alarm action trigger needs to be received.</param>
        /// <returns>Alarm action trigger interop objects.</returns>
        List<AlarmActionTriggerInterop> GetAlarmActionTrigger(AlarmActionInterop[] alarmActions);

        #endregion

        #region New Alarm email Action
        /// <summary>
        /// Creates a new alarm email action and adds it to the given alarm definition, configuration and trigger.
        /// </summary>
        /// <param name="alarmDefinition">The alarm definition to which to add the new action.</param>
        /// <param name="alarmActionTrigger">The trigger for the new action.</param>
        /// <param name="subject">The subject of the email message(s).</param>
        /// <param name="to">The array of recipients who will receive the email message(s).</param>
        /// <param name="cc">An optional parameter. Used to correctly set the "Cc" SMTP header.</param>
        /// <param name="body">The body of the email message.</param>
        /// <returns>An Interop object that represents the new alarm email action.</returns>
        AlarmActionInterop NewAlarmEmailAction(AlarmDefinitionInterop alarmDefinition,AlarmActionTrigger alarmActionTrigger, 
                                               string subject, string[] to, string[] cc, string body);
        #endregion
        #region New Alarm Script Action

        /// <summary>
        /// Creates a new alarm script action and adds it to the given alarm definition, configuration and trigger.
        /// </summary>
        /// <param name="alarmDefinition">The alarm definition to which to add the new action.</param>
        /// <param name="alarmActionTrigger">The trigger for the new action.</param>
        /// <param name="scriptPath">The path of the script/executable file that will be run when the action is triggered.</param>
        /// <returns>An Interop object that represents the new alarm script action.</returns>
        AlarmActionInterop NewAlarmScriptAction(AlarmDefinitionInterop alarmDefinition,
                                                AlarmActionTrigger alarmActionTrigger, string scriptPath);
        #endregion

        #region New Alarm Snmp Action

        /// <summary>
        /// Creates a new alarm SNMP trap action and adds it to the given alarm definition, configuration and trigger.
        /// </summary>
        /// <param name="alarmDefinition">The alarm definition to which to add the new action.</param>
        /// <param name="alarmActionTrigger">The trigger for the new action.</param>
        /// <returns>An Interop object that represents the new alarm SNMP trap action.</returns>
        AlarmActionInterop NewAlarmSnmpAction(AlarmDefinitionInterop alarmDefinition,
                                              AlarmActionTrigger alarmActionTrigger);
        #endregion

        #region Create Alarm Action

        /// <summary>
        /// Creates SNMP alarm action
        /// </summary>
        /// <param name="alarmActionTrigger">Alarm trigger object.</param>
        /// <returns>New alarm action interop object.</returns>
        AlarmActionInterop CreateAlarmSnmpAction(AlarmActionTrigger alarmActionTrigger);

        /// <summary>
        /// Creates script alarm action.
        /// </summary>
        /// <param name="alarmActionTrigger">Alarm trigger object.</param>
        /// <param name="scriptFile">Absolute path of the script</param>
        /// <returns>New alarm action interop object.</returns>
        AlarmActionInterop CreateAlarmScriptAction(AlarmActionTrigger alarmActionTrigger, string scriptFile);

        /// <summary>
        /// Creates an email alarm action.
        /// </summary>
        /// <param name="alarmActionTrigger">Alarm trigger object.</param>
        /// <param name="body">Body of email to send.</param>
        /// <param name="cc">The CC recipients of the mail.</param>
        /// <param name="to">The recipients of the mail.</param>
        /// <param name="subject">The subject of the email.</param>
        /// <returns>New alarm action interop object.</returns>
        AlarmActionInterop CreateAlarmEmailAction(AlarmActionTrigger alarmActionTrigger, string body, string[] cc,
                                                  string[] to, string subject);
        #endregion

        #region Set Alarm Definition

        /// <summary>
        /// Modifies an existing AlarmDefinition objects with the specified attributes.
        /// </summary>
        /// <param name="definition">Alarm to modify.</param>
        /// <param name="actionRepeatMinutes">Frequency of triggering actions associated with the alarm.</param>
        /// <param name="description">Description of the alarm.</param>
        /// <param name="enabled">Indicates whether the alarm should be currently monitored.</param>
        /// <param name="name">Name of the alarm.</param>
        /// <param name="reportingFrequencyMinutes">Repetitive reporting frequencies, in seconds, for which the
        /// conditions defined in this monitor have been met.</param>
        /// <param name="reportingTolerancePercentage">Percentage of tolerance allowed without triggering subsequent
        /// alarm actions. This value overrides the global value specified in the vCenter Server system settings.</param>
        /// <param name="alarmTriggers">The triggers to be used by the new alarm.</param>
        /// <param name="alarmActions">The actions to be performed by the new alarm.</param>
        /// <returns>AlarmDefinition object containing the new alarm definition.</returns>
        AlarmDefinitionInterop SetAlarmDefinition(AlarmDefinitionInterop definition, int? actionRepeatMinutes,
                                                  string description, bool? enabled, string name,
                                                  int? reportingFrequencyMinutes, int? reportingTolerancePercentage,
                                                  AlarmTrigger[] alarmTriggers, AlarmAction[] alarmActions);

        #endregion

        #region Remove Alarm Action
        /// <summary>
        /// Removes the alarm action from alarm definition.
        /// </summary>
        /// <param name="alarmAction">The alarm action to be removed from alarm definition.</param>
        void RemoveAlarmAction(AlarmActionInterop alarmAction);
        #endregion

        #region Add Alarm Action Trigger

        /// <summary>
        /// Adds a new alarm action trigger to a given alarm action.
        /// </summary>
        /// <param name="alarmAction">The alarm action to which to add the new alarm action trigger</param>
        /// <param name="startStatus">The start status of the new alarm action trigger.</param>
        /// <param name="endStatus">The end status of the new alarm action trigger.</param>
        /// <param name="repeat">A flag indicating whether or not the new alarm action trigger should repeat.</param>
        /// /// <returns>The new alarm action trigger</returns>
        AlarmActionTriggerInterop AddNewAlarmActionTrigger(AlarmActionInterop alarmAction,
                                                           InventoryItemStatus startStatus,
                                                           InventoryItemStatus endStatus, bool repeat);

        #endregion

        #region Add New Alarm Action Trigger

        /// <summary>
        /// Adds a new alarm action trigger to a given alarm action.
        /// </summary>
        /// <param name="alarmAction">The alarm action to which to add the new alarm action trigger</param>
        /// <param name="startStatus">The start status of the new alarm action trigger.</param>
        /// <param name="endStatus">The end status of the new alarm action trigger.</param>
        /// <param name="repeat">A flag indicating whether or not the new alarm action trigger should repeat.</param>
        /// /// <returns>The new alarm action trigger</returns>
        AlarmActionTriggerInterop AddNewAlarmActionTriggerToAction(AlarmActionInterop alarmAction,
                                                                   InventoryItemStatus startStatus,
                                                                   InventoryItemStatus endStatus, bool repeat);
        #endregion

        #region Create New Alarm Action Trigger
        /// <summary>
        /// Builds an action trigger that is not yet attached to any action; the Add methods above
        /// are the ones that attach a trigger to an existing action.
        /// </summary>
        AlarmActionTriggerInterop CreateNewAlarmActionTrigger(InventoryItemStatus startStatus,
                                                              InventoryItemStatus endStatus, bool repeat);

        #endregion

        #region Remove Alarm Action Trigger

        /// <summary>
        /// Removes a alarm action trigger from a given alarm action.
        /// </summary>
        /// <param name="trigger">The alarm action trigger that is to be removed.</param>
        void RemoveAlarmActionTrigger(AlarmActionTriggerInterop trigger);
        #endregion

        #region New Alarm Event Trigger
        /// <summary>
        /// Adds an event-based trigger directly to the given alarm definition; entityType names the
        /// kind of inventory item the trigger watches.
        /// </summary>
        AlarmTriggerInterop NewAlarmTriggerAddNewEvent(AlarmDefinitionInterop alarmDefinition, EventType eventType,
                                                       EntityStatus status, string entityType,
                                                       AlarmTriggerArgument[] arguments);

        /// <summary>
        /// Builds an event trigger without attaching it, so it can be passed later in the trigger
        /// array of a new or changed definition.
        /// </summary>
        AlarmTriggerInterop NewAlarmTriggerCreateEvent(EventType eventType, EntityStatus status, string entityType,
                                                       AlarmTriggerArgument[] arguments);

        /// <summary>
        /// Adds a metric trigger to a definition. A null red or yellow value leaves that threshold
        /// unset, and each interval pairs with the threshold of the same colour.
        /// </summary>
        AlarmTriggerInterop NewAlarmTriggerAddMetric(AlarmDefinitionInterop alarmDefinition, Metric metric,
                                                     MetricAlarmOperator metricOperation, string entityType, int? red,
                                                     int? redInterval, int? yellow, int? yellowInterval);

        /// <summary>
        /// Same as the metric overload above, but the trigger is built without being attached to
        /// any definition. Note that the parameter order differs: entityType comes first here.
        /// </summary>
        AlarmTriggerInterop NewAlarmTriggerCreateMetric(string entityType, Metric metric,
                                                        MetricAlarmOperator metricOperation, int? red, int? redInterval,
                                                        int? yellow, int? yellowInterval);

        /// <summary>
        /// Adds a state trigger that compares the property at statePath with value, using the given
        /// operator.
        /// </summary>
        AlarmTriggerInterop NewAlarmTriggerNewState(AlarmDefinitionInterop alarmDefinition, EntityStatus entityStatus,
                                                    StateAlarmOperator stateAlarmOperator, string entityType,
                                                    string statePath, string value);

        /// <summary>
        /// Builds a state trigger without attaching it. As with the metric pair, entityType moves
        /// to the first position.
        /// </summary>
        AlarmTriggerInterop NewAlarmTriggerCreateState(string entityType, EntityStatus entityStatus,
                                                       StateAlarmOperator stateAlarmOperator, string statePath,
                                                       string value);

       /// <summary>
        /// Gets the alarm trigger(s) for one or more alarm definition.
        /// </summary>
        /// <param name="alarmDefinitionInterops">Alarm definition object for which alarm triggers must be retrieved.</param>
        /// <param name="triggerType">Type of the trigger.</param>
        /// <returns>Alarm trigger interop object(s).</returns>
         List<AlarmTriggerInterop> GetAlarmTrigger(AlarmDefinitionInterop alarmDefinitionInterops,
                                                  TriggerType triggerType, string connectionId);
        /// <summary>
        /// Initializes a new instance of the AlarmDefinition object.
        /// </summary>
        /// <param name="alarmTriggers">The triggers to be used by the new alarm.</param>
        /// <param name="alarmActions">The actions to be performed by the new alarm.</param>
        /// <param name="entity">The entity with which the new alarm will be associated.</param>
        /// <param name="name">Name of the alarm.</param>
        /// <param name="description">Description of the alarm.</param>
        /// <param name="actionRepeatMinutes">Frequency of triggering actions associated with the alarm.</param>
        /// <param name="reportingFrequencyMinutes">Repetitive reporting frequencies, in seconds, for which the
        /// conditions defined in this monitor have been met.</param>
        /// <param name="reportingTolerancePercentage">Percentage of tolerance allowed without triggering subsequent
        /// alarm actions. This value overrides the global value specified in the vCenter Server system settings.</param>
        /// <param name="isDisabled">If true, the new Alarm will be created as disabled (inactive)</param>
        /// <returns>AlarmDefinition object containing the new alarm definition.</returns>
        AlarmDefinition NewAlarmDefinition(AlarmTrigger[] alarmTriggers, AlarmAction[] alarmActions, EvteTo.VimAutomation.Sdk.Types.V1.VIObject entity, 
                                          string name, string description, int? actionRepeatMinutes, int? reportingFrequencyMinutes,
                                          int? reportingTolerancePercentage, bool isDisabled);
        #endregion

        #region New Alarm TriggerAttribute

        /// <summary>
        /// Initializes a new instance of the AlarmTriggerArgument class.
        /// </summary>
        /// <param name="attributeName">Name of the argument.</param>
        /// <param name="arugmentOperator">Operator for the argument.</param>
        /// <param name="value">Value of the argument.</param>
        /// <returns>Interop object that represents an alarm trigger argument.</returns>
        AlarmTriggerArgumentInterop NewAlarmTriggerArgument(string attributeName, AlarmTriggerArgumentOperatorType arugmentOperator, string value);
        #endregion

        #region Get Alarm Trigger Argument Attribute Name

        /// <summary>
        /// Gets the attribute name.
        /// </summary>
        /// <returns>List of the name of trigger argument attribute.</returns>
        List<string> GetAlarmTriggerArgumentAttributeName();

        #endregion

        #region Remove AlarmDefinition

        /// <summary>
        /// Removes alarm definition.
        /// </summary>
        /// <param name="alarmDefinition">The alarm definition to be removed.</param>
        void RemoveAlarmDefinition(AlarmDefinitionInterop alarmDefinition);
        #endregion
    }
}
