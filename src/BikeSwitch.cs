/*
 * Switches which bike in the scene is active by index: the camera rig's BikeCamera is pointed at
 * the chosen bike, restarts at camera index 0, and takes that bike's camera points and look
 * target, while every other bike is deselected.
 */
using UnityEngine;

/// <summary>
/// シーン上にある二輪の切り替え処理
/// </summary>
public class BikeSwitch: MonoBehaviour{
    public Transform[] Bikes;

    public Transform CameraRig;

    public void SelectBike(int num){
        // An index outside Bikes leaves every bike deselected and the camera unchanged.
        for(int i = 0; i < Bikes.Length; i++){
            if(num == i){
                CameraRig.GetComponent<BikeCamera>().Target = Bikes[i];
                CameraRig.GetComponent<BikeCamera>().CameraIndex = 0;
                CameraRig.GetComponent<BikeCamera>().CameraPoints = Bikes[i].GetComponent<BikeControl>().m_dataMgr.cameraPoints;
                CameraRig.GetComponent<BikeCamera>().LookTarget = Bikes[i].GetComponent<BikeControl>().m_dataMgr.lookTarget;
                Bikes[i].GetComponent<BikeControl>().m_selectBike = true;
            }
            else{
                Bikes[i].GetComponent<BikeControl>().m_selectBike = false;
            }
        }
    }
}
