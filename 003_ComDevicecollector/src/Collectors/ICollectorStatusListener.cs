/*
 * Callbacks a device collector reports its progress through: start, success or error. Each
 * callback names the collector as a CollectorEnum, and an error also carries a SoftErrorCode and
 * the Java exception. Java-side implementations are reached through the
 * ICollectorStatusListenerInvoker class named in the Register attribute.
 */
using System;
using Android.Runtime;

namespace Com.Devicecollector.Collectors {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.devicecollector.collectors']/interface[@name='CollectorStatusListener']"
	[Register ("com/devicecollector/collectors/CollectorStatusListener", "", "Com.Devicecollector.Collectors.ICollectorStatusListenerInvoker")]
	public partial interface ICollectorStatusListener : IJavaObject {

		/// <summary>
		/// The signature lists the Java parameter types in order: CollectorEnum, SoftErrorCode,
		/// Exception. They match p0, p1 and p2.
		/// </summary>
		[Register ("onCollectorError", "(Lcom/devicecollector/collectors/CollectorEnum;Lcom/devicecollector/collectors/SoftErrorCode;Ljava/lang/Exception;)V", "GetOnCollectorError_Lcom_devicecollector_collectors_CollectorEnum_Lcom_devicecollector_collectors_SoftErrorCode_Ljava_lang_Exception_Handler:Com.Devicecollector.Collectors.ICollectorStatusListenerInvoker, PelreZa")]
		void OnCollectorError (global::Com.Devicecollector.Collectors.CollectorEnum p0, global::Com.Devicecollector.Collectors.SoftErrorCode p1, global::Java.Lang.Exception p2);

		[Register ("onCollectorStart", "(Lcom/devicecollector/collectors/CollectorEnum;)V", "GetOnCollectorStart_Lcom_devicecollector_collectors_CollectorEnum_Handler:Com.Devicecollector.Collectors.ICollectorStatusListenerInvoker, PelreZa")]
		void OnCollectorStart (global::Com.Devicecollector.Collectors.CollectorEnum p0);

		[Register ("onCollectorSuccess", "(Lcom/devicecollector/collectors/CollectorEnum;)V", "GetOnCollectorSuccess_Lcom_devicecollector_collectors_CollectorEnum_Handler:Com.Devicecollector.Collectors.ICollectorStatusListenerInvoker, PelreZa")]
		void OnCollectorSuccess (global::Com.Devicecollector.Collectors.CollectorEnum p0);
	}
}
