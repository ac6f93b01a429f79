/*
 * Country picker panel: each country button stores a numeric choice in PlayerPrefs under
 * countryID, then hides this panel and shows the bicycle selection panels, while the back button
 * returns to the menu instead.
 */
using UnityEngine;

public class Country_Selection: MonoBehaviour {

	public GameObject Country_selection;
	public GameObject Menu;
	public GameObject Bi_CycleSelection;
	public GameObject selectionbikes;
	
	/// <summary>
	/// Each time the panel opens, countryID is reset to 1, so leaving with the back button still
	/// leaves country 1 saved rather than an earlier pick.
	/// </summary>
	void  OnEnable (){
		PlayerPrefs.SetInt("countryID",1);	
	}
	
	void  Update (){}
	/// <summary>
	/// Buttons map to fixed IDs 1 to 8 in the order Russia, USA, China, England, Brazil, Germany,
	/// France, Japan; any reader of countryID depends on this numbering.
	/// </summary>
	public void  Russia (){
		PlayerPrefs.SetInt("countryID",1);	
		Bi_CycleSelection.SetActive(true);
		selectionbikes.SetActive(true);
		Country_selection.SetActive(false);
	}
	
	public void  USA (){
		PlayerPrefs.SetInt("countryID",2);	
		Bi_CycleSelection.SetActive(true);
		selectionbikes.SetActive(true);
		Country_selection.SetActive(false);
	}
	
	public void  China (){
		PlayerPrefs.SetInt("countryID",3);	
		Bi_CycleSelection.SetActive(true);
		selectionbikes.SetActive(true);
		Country_selection.SetActive(false);
	}
	
	public void  England (){
		PlayerPrefs.SetInt("countryID",4);	
		Bi_CycleSelection.SetActive(true);
		selectionbikes.SetActive(true);
		Country_selection.SetActive(false);
	}
	
	public void  Brazil (){
		PlayerPrefs.SetInt("countryID",5);	
		Bi_CycleSelection.SetActive(true);
		selectionbikes.SetActive(true);
		Country_selection.SetActive(false);
	}
	
	public void  Germany (){
		PlayerPrefs.SetInt("countryID",6);	
		Bi_CycleSelection.SetActive(true);
		selectionbikes.SetActive(true);
		Country_selection.SetActive(false);
	}
	
	public void  France (){
		PlayerPrefs.SetInt("countryID",7);	
		Bi_CycleSelection.SetActive(true);
		selectionbikes.SetActive(true);
		Country_selection.SetActive(false);
	}
	
	public void  Japan (){
		PlayerPrefs.SetInt("countryID",8);	
		Bi_CycleSelection.SetActive(true);
		selectionbikes.SetActive(true);
		Country_selection.SetActive(false);
	}
	
	/// <summary>
	/// Only the name CountryBack is handled; any other string does nothing.
	/// </summary>
	public void  BtnController ( string btnName  ){
		
		
		switch(btnName){
			
			case "CountryBack":{
				Country_selection.SetActive(false);
				Menu.SetActive(true);
			}break;

				
		}
	}
}
