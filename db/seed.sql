-- Master data the pages list, and the login users (md5 passwords, role and reference key for the sign-in token).
INSERT INTO mhror_pde.pde_users(username,password,roleid,refkey) VALUES
  ('testuser', md5('Test@123'), '1', 'REF001'),
  ('villageadmin', md5('Test@123'), '4', 'REF004');
INSERT INTO mhror_pde.m_mutname(mut_type,mut_name) VALUES (2,'बोजा'),(3,'इकरार'),(5,'वारस'),(7,'बोजा कमी करणे'),(18,'मृत्युपत्र'),(25,'मयताचे नाव कमी करणे'),
  (28,'ए.कु.मॅ. शेरा कमी करणे'),(33,'अपाक शेरा कमी करणे'),(39,'गहाणखत'),(55,'विश्वस्ताचे नाव बदलणे'),(71,'वारस कुल'),(700,'सामान्य अर्ज'),(701,'खातेदार सविस्तर माहिती'),(702,'मयत कुळाचे नाव कमी करणे');
INSERT INTO mhror_pde.m_docs(mut_type,mut_name,doc_id,doc_name_en,doc_name_mr) VALUES
  (2,'बोजा',1,'Loan sanction letter','कर्ज मंजुरी पत्र'),(2,'बोजा',2,'Identity proof','ओळखपत्र'),
  (3,'इकरार',1,'Agreement','इकरार पत्र'),(3,'इकरार',2,'Identity proof','ओळखपत्र'),
  (5,'वारस',1,'Death certificate','मृत्यू दाखला'),(5,'वारस',2,'Heir affidavit','वारस प्रतिज्ञापत्र'),(5,'वारस',3,'Identity proof','ओळखपत्र'),
  (7,'बोजा कमी करणे',5,'Bank NOC','बँकेचे ना हरकत प्रमाणपत्र'),(7,'बोजा कमी करणे',6,'Identity proof','ओळखपत्र'),
  (18,'मृत्युपत्र',1,'Will','मृत्युपत्र'),
  (25,'मयताचे नाव कमी करणे',1,'Death certificate','मृत्यू दाखला'),
  (28,'ए.कु.मॅ. शेरा कमी करणे',1,'Application','अर्ज'),
  (33,'अपाक शेरा कमी करणे',1,'Birth certificate','जन्म दाखला'),(33,'अपाक शेरा कमी करणे',2,'Identity proof','ओळखपत्र'),
  (39,'गहाणखत',1,'Mortgage deed','गहाणखत'),(39,'गहाणखत',2,'Identity proof','ओळखपत्र'),
  (55,'विश्वस्ताचे नाव बदलणे',1,'Charity commissioner order','धर्मादाय आयुक्त आदेश'),(55,'विश्वस्ताचे नाव बदलणे',2,'Identity proof','ओळखपत्र'),
  (71,'वारस कुल',1,'Death certificate','मृत्यू दाखला'),(71,'वारस कुल',2,'Heir affidavit','वारस प्रतिज्ञापत्र'),
  (700,'सामान्य अर्ज',1,'Application','अर्ज'),(700,'सामान्य अर्ज',2,'Identity proof','ओळखपत्र'),
  (701,'खातेदार सविस्तर माहिती',1,'Identity proof','ओळखपत्र'),(701,'खातेदार सविस्तर माहिती',2,'Address proof','रहिवासी पुरावा'),
  (702,'मयत कुळाचे नाव कमी करणे',1,'Death certificate','मृत्यू दाखला');
INSERT INTO mhror_pde.m_doctypelist(doc_name_id,doc_name_mr,doctype_name_mr) VALUES
  (1,'आधार कार्ड','ओळखपत्र पुरावा'),(2,'मतदार ओळखपत्र','ओळखपत्र पुरावा'),(3,'वीज बिल','रहिवासी पुरावा'),(4,'शिधापत्रिका','रहिवासी पुरावा');
INSERT INTO mhror_pde.m_7corrections(corr_id,corr_name_mr) VALUES
  (2,'कलम १५५ ७/१२ मधील इतर भागात दुरूस्ती'),(3,'कलम १५५ नावात दुरूस्ती'),(4,'कलम १५५ क्षेत्र दुरूस्ती');
INSERT INTO mhror_pde.m_relation(rel_id,rel_type) VALUES (1,'वर्ग- 1'),(2,'वर्ग- 2');
INSERT INTO mhror_pde.m_relation_sub(rel_id,rel_sub_id,rel_sub_type) VALUES (1,1,'मुलगा'),(1,2,'मुलगी'),(1,3,'पत्नी'),(1,38,'इतर'),(2,39,'भाऊ'),(2,40,'बहीण');
INSERT INTO mhror_pde.m_religion(relg_id,relg_name) VALUES (1,'हिंदू'),(2,'मुस्लिम'),(3,'इतर');
INSERT INTO mhror_pde.m_banks_mh(bank) VALUES ('State Bank of India'),('Bank of Maharashtra');
INSERT INTO mhror_pde.m_pincode(villagename,officename,pincode,subdistname,districtname,statename) VALUES
  ('Shivajinagar','Shivajinagar S.O','411005','Pune City','Pune','Maharashtra'),
  ('Wagholi','Wagholi B.O','412207','Haveli','Pune','Maharashtra');
INSERT INTO rcis_uni.m_district_census(district_code,district_name,jdrcode) VALUES ('0','--',NULL),('25','पुणे','1'),('26','सातारा','2');
INSERT INTO rcis_uni.m_taluka_census(district_code,taluka_code,taluka_name) VALUES ('25','1','हवेली'),('25','2','मुळशी'),('26','1','सातारा');
INSERT INTO rcis_uni.m_village_census(district_code,taluka_code,ccode,village_name) VALUES
  ('25','1','272500010001','शिवाजीनगर'),('25','1','272500010002','वाघोली'),('25','2','272500020001','पौड'),('26','1','272600010001','शाहूपुरी');
INSERT INTO rcis_uni.sromaster(srocode,sromname,jdrcode) VALUES ('101','हवेली 1','1'),('102','हवेली 2','1'),('201','सातारा','2');
