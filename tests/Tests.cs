using UnityEngine;
using Xunit;

public class Tests {
	static int Killed () {
		return ((MainControl)GameObject.Find("MAIN").transform.GetComponent(typeof(MainControl))).killedCars;
	}
	
	static void Hit (DamageCar damage, string tag) {
		damage.OnCollisionEnter(new Collision { gameObject = new GameObject(tag) { tag = tag } });
	}
	
	[Fact]
	public void OnlyGroundAndBulletHitsCostALife () {
		DamageCar damage = Program.BuildScene();
		Hit(damage, "tree");
		Assert.Equal(3, damage.life);
		Hit(damage, "hit_ground");
		Hit(damage, "Bullet");
		Assert.Equal(1, damage.life);
	}
	
	[Fact]
	public void AtNoLivesOneUpdateWrecksTheCarOnce () {
		DamageCar damage = Program.BuildScene();
		for (int i = 0; i < 3; i++) {
			damage.Update();
			Assert.Equal(0, Killed());
			Hit(damage, "Bullet");
		}
		damage.Update();
		Transform boom = GameObject.Find("boom(Clone)").transform;
		Assert.Equal(damage.transform, boom.parent);
		Assert.Equal(damage.transform.position, boom.position);
		Assert.False(((CarControl)damage.GetComponent(typeof(CarControl))).enabled);
		Assert.False(((trigerCar)damage.GetComponentInChildren(typeof(trigerCar))).enabled);
		Assert.False(((CarSound)damage.GetComponent(typeof(CarSound))).enabled);
		Assert.Null(damage.GetComponent(typeof(CarExternalInputRandom)));
		Assert.Equal(-1, damage.life);
		Assert.Equal(1, Killed());
		Hit(damage, "hit_ground");
		damage.Update();
		Assert.Equal(1, Killed());
		Assert.Single(damage.transform.children, t => t.gameObject.name == "boom(Clone)");
	}
}
