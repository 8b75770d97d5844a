SET DateStyle = 'ISO, MDY';   -- the code sends 'MM/dd/yyyy' literals
CREATE SCHEMA IF NOT EXISTS mhror_pde;
CREATE SCHEMA IF NOT EXISTS rcis_uni;
CREATE TABLE IF NOT EXISTS mhror_pde.m_7corrections (
    corr_id integer,
    corr_name_mr text
);
CREATE TABLE IF NOT EXISTS mhror_pde.m_banks_mh (
    bank text
);
CREATE TABLE IF NOT EXISTS mhror_pde.m_docs (
    doc_id integer,
    doc_name_en text,
    doc_name_mr text,
    mut_name text,
    mut_type integer
);
CREATE TABLE IF NOT EXISTS mhror_pde.m_doctypelist (
    doc_name_id integer,
    doc_name_mr text,
    doctype_name_mr text
);
CREATE TABLE IF NOT EXISTS mhror_pde.m_mutname (
    mut_name text,
    mut_type integer
);
CREATE TABLE IF NOT EXISTS mhror_pde.m_pincode (
    districtname text,
    officename text,
    pincode text,
    statename text,
    subdistname text,
    villagename text
);
CREATE TABLE IF NOT EXISTS mhror_pde.m_relation (
    rel_id integer,
    rel_type text
);
CREATE TABLE IF NOT EXISTS mhror_pde.m_relation_sub (
    rel_id integer,
    rel_sub_id integer,
    rel_sub_type text
);
CREATE TABLE IF NOT EXISTS mhror_pde.m_religion (
    relg_id integer,
    relg_name text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_7corrections (
    application_id bigint,
    gen_id bigint,
    ccode text,
    khata_no text,
    khatedar_fname text,
    khatedar_fullname text,
    khatedar_lname text,
    khatedar_mname text,
    khatedar_topanname text,
    mut_type integer,
    pin text,
    pin1 text,
    pin2 text,
    pin3 text,
    pin4 text,
    pin5 text,
    pin6 text,
    pin7 text,
    pin8 text,
    survey text,
    survey_area_unit_name text,
    survey_na_area text,
    survey_net_culti_area text,
    survey_total_area text,
    survey_total_potkharaba text,
    tapshil text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_7corrections_draft (
    application_id bigint,
    gen_id bigint,
    ccode text,
    khata_no text,
    khatedar_fname text,
    khatedar_fullname text,
    khatedar_lname text,
    khatedar_mname text,
    khatedar_topanname text,
    mut_type integer,
    pin text,
    pin1 text,
    pin2 text,
    pin3 text,
    pin4 text,
    pin5 text,
    pin6 text,
    pin7 text,
    pin8 text,
    survey text,
    survey_area_unit_name text,
    survey_na_area text,
    survey_net_culti_area text,
    survey_total_area text,
    survey_total_potkharaba text,
    tapshil text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_7corrections_nameareacorr (
    application_id bigint,
    gen_id bigint,
    ccode text,
    corr_id integer,
    corr_name_mr text,
    corr_potkharaba text,
    corr_total_area_h text,
    khata_no text,
    khata_potkharaba text,
    khata_total_area_h text,
    khatedar_fname text,
    khatedar_fullname text,
    khatedar_lname text,
    khatedar_mname text,
    khatedar_topanname text,
    pin text,
    pin1 text,
    pin2 text,
    pin3 text,
    pin4 text,
    pin5 text,
    pin6 text,
    pin7 text,
    pin8 text,
    survey text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_7corrections_nameareacorr_draft (
    application_id bigint,
    gen_id bigint,
    ccode text,
    corr_id integer,
    corr_name_mr text,
    corr_potkharaba text,
    corr_total_area_h text,
    khata_no text,
    khata_potkharaba text,
    khata_total_area_h text,
    khatedar_fname text,
    khatedar_fullname text,
    khatedar_lname text,
    khatedar_mname text,
    khatedar_topanname text,
    pin text,
    pin1 text,
    pin2 text,
    pin3 text,
    pin4 text,
    pin5 text,
    pin6 text,
    pin7 text,
    pin8 text,
    survey text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_7corrections_namecorr (
    application_id bigint,
    gen_id bigint,
    ccode text,
    corr_id integer,
    corr_khatedar_fname text,
    corr_khatedar_lname text,
    corr_khatedar_mname text,
    corr_khatedar_topanname text,
    corr_name_mr text,
    khatedar_fname text,
    khatedar_lname text,
    khatedar_mname text,
    khatedar_topanname text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_7corrections_namecorr_draft (
    application_id bigint,
    gen_id bigint,
    ccode text,
    corr_id integer,
    corr_khatedar_fname text,
    corr_khatedar_lname text,
    corr_khatedar_mname text,
    corr_khatedar_topanname text,
    corr_name_mr text,
    khatedar_fname text,
    khatedar_lname text,
    khatedar_mname text,
    khatedar_topanname text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_7corrections_totareacorr (
    application_id bigint,
    gen_id bigint,
    ccode text,
    corr_id integer,
    corr_name_mr text,
    khata_no text,
    pin text,
    pin1 text,
    pin2 text,
    pin3 text,
    pin4 text,
    pin5 text,
    pin6 text,
    pin7 text,
    pin8 text,
    survey text,
    tapshil text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_7corrections_totareacorr_draft (
    application_id bigint,
    gen_id bigint,
    ccode text,
    corr_id integer,
    corr_name_mr text,
    khata_no text,
    pin text,
    pin1 text,
    pin2 text,
    pin3 text,
    pin4 text,
    pin5 text,
    pin6 text,
    pin7 text,
    pin8 text,
    survey text,
    tapshil text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_akumebuyer (
    application_id bigint,
    buyer_fname text,
    buyer_id integer,
    buyer_lname text,
    buyer_mname text,
    buyer_tname text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_akumebuyer_temp (
    application_id bigint,
    buyer_fname text,
    buyer_id integer,
    buyer_lname text,
    buyer_mname text,
    buyer_tname text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_akumsherakamikarne (
    application_id bigint,
    ferfar_no text,
    khata_no text,
    khatedar_fname text,
    khatedar_lname text,
    khatedar_mname text,
    khatedar_tname text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_akumsherakamikarne_survey (
    application_id bigint,
    mut_type integer,
    pin text,
    pin1 text,
    pin2 text,
    pin3 text,
    pin4 text,
    pin5 text,
    pin6 text,
    pin7 text,
    pin8 text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_akumsherakamikarne_survey_temp (
    application_id bigint,
    mut_type integer,
    pin text,
    pin1 text,
    pin2 text,
    pin3 text,
    pin4 text,
    pin5 text,
    pin6 text,
    pin7 text,
    pin8 text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_akumsherakamikarne_temp (
    application_id bigint,
    ferfar_no text,
    khata_no text,
    khatedar_fname text,
    khatedar_lname text,
    khatedar_mname text,
    khatedar_tname text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_apkbuyer (
    application_id bigint,
    buyer_fname text,
    buyer_fname_en text,
    buyer_id integer,
    buyer_lname text,
    buyer_lname_en text,
    buyer_mname text,
    buyer_mname_en text,
    buyer_tname text,
    buyer_tname_en text,
    ccode text,
    district_code text,
    taluka_code text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_apkbuyer_temp (
    application_id bigint,
    buyer_fname text,
    buyer_fname_en text,
    buyer_id integer,
    buyer_lname text,
    buyer_lname_en text,
    buyer_mname text,
    buyer_mname_en text,
    buyer_tname text,
    buyer_tname_en text,
    ccode text,  -- used by a sibling table of the same family
    district_code text,  -- used by a sibling table of the same family
    taluka_code text  -- used by a sibling table of the same family
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_apksherakamikarne (
    application_id bigint,
    apk_deal text,
    application_date date,
    ccode text,
    district_code text,
    file_path text,
    khata_no text,
    khatedar_birth_date date,
    khatedar_fname text,
    khatedar_lname text,
    khatedar_mname text,
    khatedar_tname text,
    mut_type integer,
    taluka_code text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_apksherakamikarne_survey (
    application_id bigint,
    ccode text,
    district_code text,
    mut_type integer,
    pin text,
    pin1 text,
    pin2 text,
    pin3 text,
    pin4 text,
    pin5 text,
    pin6 text,
    pin7 text,
    pin8 text,
    taluka_code text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_apksherakamikarne_survey_temp (
    application_id bigint,
    ccode text,
    district_code text,
    mut_type integer,
    pin text,
    pin1 text,
    pin2 text,
    pin3 text,
    pin4 text,
    pin5 text,
    pin6 text,
    pin7 text,
    pin8 text,
    taluka_code text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_apksherakamikarne_temp (
    application_id bigint,
    apk_deal text,
    application_date date,
    ccode text,
    district_code text,
    file_path text,
    khata_no text,
    khatedar_birth_date date,
    khatedar_fname text,
    khatedar_lname text,
    khatedar_mname text,
    khatedar_tname text,
    mut_type integer,
    taluka_code text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_application (
    application_id bigint NOT NULL, -- one row per correction kind of a सामान्य अर्ज
    username text,
    applicant_email text,
    applicant_fname text,
    applicant_fname_en text,
    applicant_lname text,
    applicant_lname_en text,
    applicant_mname text,
    applicant_mname_en text,
    applicant_mob text,
    applicant_name text,
    applicant_topanname text,
    applicant_topanname_en text,
    application_date date,
    ccode text,
    corr_f_remark text,
    district_code text,
    district_name text,
    edit_flag text,
    file_path text,
    mut_name text,
    mut_no integer NOT NULL DEFAULT 0,
    mut_type integer,
    old_application_id bigint,
    rej_code integer,
    rej_level integer,
    rej_reason text,
    remarks text,
    s_date date,
    status_code integer,
    status_msg text,
    taluka_code text,
    taluka_name text,
    village_name text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_application_draft (
    application_id bigint PRIMARY KEY,
    username text,
    applicant_email text,
    applicant_fname text,
    applicant_fname_en text,
    applicant_lname text,
    applicant_lname_en text,
    applicant_mname text,
    applicant_mname_en text,
    applicant_mob text,
    applicant_name text,  -- used by a sibling table of the same family
    applicant_topanname text,
    applicant_topanname_en text,
    application_date date,
    ccode text,
    corr_f_remark text,  -- used by a sibling table of the same family
    district_code text,
    district_name text,
    edit_flag text,  -- used by a sibling table of the same family
    file_path text,
    mut_name text,
    mut_no integer,  -- used by a sibling table of the same family
    mut_type integer,
    old_application_id bigint,  -- used by a sibling table of the same family
    rej_code integer,  -- used by a sibling table of the same family
    rej_level integer,  -- used by a sibling table of the same family
    rej_reason text,  -- used by a sibling table of the same family
    remarks text,  -- used by a sibling table of the same family
    s_date date,
    status_code integer,
    status_msg text DEFAULT 'Draft',  -- the draft list shows status_msg<>'Received'; a draft saved without one stays listed
    taluka_code text,
    taluka_name text,
    village_name text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_application_resubmit (
    application_id bigint,
    application_date date,
    ccode text,
    district_code text,
    district_name text,
    mut_name text,
    mut_type integer,
    old_application_id bigint,
    s_date date,
    status_code integer,
    status_msg text,
    taluka_code text,
    taluka_name text,
    village_name text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_application_status (
    application_id bigint,
    username text,
    ccode text,
    district_code text,
    district_name text,
    mut_name text,
    mut_type integer,
    s_date date,
    status_code integer,
    status_msg text,
    taluka_code text,
    taluka_name text,
    village_name text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_application_status_draft (
    application_id bigint,
    username text,
    ccode text,
    district_code text,
    district_name text,
    mut_name text,
    mut_type integer,
    s_date date,
    status_code integer,
    status_msg text,
    taluka_code text,
    taluka_name text,
    village_name text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_boja (
    application_id bigint,
    boja_id bigint,
    bank_address text,
    bank_name text,
    bank_outwardno text,
    boja_amt numeric(14,2),
    boja_area text,
    ccode text,
    doc_no text,
    file_path text,
    khata_no text,
    khatedar_fname text,
    khatedar_fullname text,
    khatedar_lname text,
    khatedar_mname text,
    khatedar_string text,
    khatedar_topanname text,
    loan_details text,
    loan_taken_date date,
    mut_type integer,
    remarks text,
    sro_code text,
    sro_name text,
    tenure_code integer,
    tenure_name text,
    tenure_sub_code text,
    usrno integer
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_boja_draft (
    application_id bigint,
    boja_id bigint,
    bank_address text,
    bank_name text,
    bank_outwardno text,
    boja_amt numeric(14,2),
    boja_area text,
    ccode text,
    doc_no text,
    file_path text,
    khata_no text,
    khatedar_fname text,
    khatedar_fullname text,
    khatedar_lname text,
    khatedar_mname text,
    khatedar_string text,
    khatedar_topanname text,
    loan_details text,
    loan_taken_date date,
    mut_type integer,
    remarks text,
    sro_code text,
    sro_name text,
    tenure_code integer,
    tenure_name text,
    tenure_sub_code text,
    usrno integer
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_boja_survey (
    boja_id bigint,
    boja_p_area text,
    boja_t_area text,
    ccode text,
    numeric_pin integer,
    pin text,
    pin1 text,
    pin2 text,
    pin3 text,
    pin4 text,
    pin5 text,
    pin6 text,
    pin7 text,
    pin8 text,
    pincase text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_boja_survey_draft (
    boja_id bigint,
    boja_p_area text,
    boja_t_area text,
    ccode text,
    numeric_pin integer,
    pin text,
    pin1 text,
    pin2 text,
    pin3 text,
    pin4 text,
    pin5 text,
    pin6 text,
    pin7 text,
    pin8 text,
    pincase text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_bojakamikarane (
    application_id bigint,
    application_date date,
    bank_address text,
    bank_email text,
    bank_name text,
    ccode text,
    district_code text,
    file_path text,
    javak_no text,
    khata_no text,
    khatedar_fname text,
    khatedar_lname text,
    khatedar_mname text,
    khatedar_tname text,
    loan_amount text,
    loan_deal_text text,
    loan_issue_date date,
    mut_type integer,
    taluka_code text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_bojakamikarane_survey (
    application_id bigint,
    ccode text,
    district_code text,
    mut_no text,
    mut_type integer,
    pin text,
    pin1 text,
    pin2 text,
    pin3 text,
    pin4 text,
    pin5 text,
    pin6 text,
    pin7 text,
    pin8 text,
    taluka_code text,
    tenant_name text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_bojakamikarane_survey_temp (
    application_id bigint,
    ccode text,
    district_code text,
    mut_no text,
    mut_type integer,
    pin text,
    pin1 text,
    pin2 text,
    pin3 text,
    pin4 text,
    pin5 text,
    pin6 text,
    pin7 text,
    pin8 text,
    taluka_code text,
    tenant_name text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_bojakamikarane_temp (
    application_id bigint,
    application_date date,
    bank_address text,
    bank_email text,
    bank_name text,
    ccode text,
    district_code text,
    file_path text,
    javak_no text,
    khata_no text,
    khatedar_fname text,
    khatedar_lname text,
    khatedar_mname text,
    khatedar_tname text,
    loan_amount text,
    loan_deal_text text,
    loan_issue_date date,
    mut_type integer,
    taluka_code text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_ikrar (
    application_id bigint,
    ikrar_id bigint,
    bank_address text,
    bank_name text,
    bank_outwardno text,
    ccode text,
    file_path text,
    ikrar_amt numeric(14,2),
    ikrar_area text,
    khata_no text,
    khatedar_fname text,
    khatedar_fullname text,
    khatedar_lname text,
    khatedar_mname text,
    khatedar_topanname text,
    loan_taken_date date,
    mut_type integer,
    remarks text,
    tenure_code integer,
    tenure_name text,
    tenure_sub_code text,
    total_area text,
    usrno integer
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_ikrar_draft (
    application_id bigint,
    ikrar_id bigint,
    bank_address text,
    bank_name text,
    bank_outwardno text,
    ccode text,
    file_path text,
    ikrar_amt numeric(14,2),
    ikrar_area text,
    khata_no text,
    khatedar_fname text,
    khatedar_fullname text,
    khatedar_lname text,
    khatedar_mname text,
    khatedar_topanname text,
    loan_taken_date date,
    mut_type integer,
    remarks text,
    tenure_code integer,
    tenure_name text,
    tenure_sub_code text,
    total_area text,
    usrno integer
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_ikrar_survey (
    ikrar_id bigint,
    ccode text,
    numeric_pin integer,
    pin text,
    pin1 text,
    pin2 text,
    pin3 text,
    pin4 text,
    pin5 text,
    pin6 text,
    pin7 text,
    pin8 text,
    pincase text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_ikrar_survey_draft (
    ikrar_id bigint,
    ccode text,
    numeric_pin integer,
    pin text,
    pin1 text,
    pin2 text,
    pin3 text,
    pin4 text,
    pin5 text,
    pin6 text,
    pin7 text,
    pin8 text,
    pincase text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_khatedarinfo (
    application_id bigint,
    khatedar_id bigint,
    addresseline1 text,
    addresseline2 text,
    ccode text,
    dist_name text,
    isresident text,
    khata_no text,
    khatedar_email text,
    khatedar_fname text,
    khatedar_fullname text,
    khatedar_lname text,
    khatedar_mname text,
    khatedar_mob text,
    khatedar_topanname text,
    mut_type integer,
    pincode text,
    postoffice text,
    state_name text,
    tal_name text,
    villg_name text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_khatedarinfo_draft (
    application_id bigint,
    khatedar_id bigint,
    addresseline1 text,
    addresseline2 text,
    ccode text,
    dist_name text,
    isresident text,
    khata_no text,
    khatedar_email text,
    khatedar_fname text,
    khatedar_fullname text,
    khatedar_lname text,
    khatedar_mname text,
    khatedar_mob text,
    khatedar_topanname text,
    mut_type integer,
    pincode text,
    postoffice text,
    state_name text,
    tal_name text,
    villg_name text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_mayat_kulache_nav_kami_karne (
    application_id bigint,
    ccode text,
    mayat_death_date date,
    mayat_khatedar_name text,
    mut_type integer
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_mayat_kulache_nav_kami_karne_survey (
    application_id bigint,
    mut_type integer,
    pin text,
    pin1 text,
    pin2 text,
    pin3 text,
    pin4 text,
    pin5 text,
    pin6 text,
    pin7 text,
    pin8 text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_mayat_kulache_nav_kami_karne_survey_temp (
    application_id bigint,
    mut_type integer,
    pin text,
    pin1 text,
    pin2 text,
    pin3 text,
    pin4 text,
    pin5 text,
    pin6 text,
    pin7 text,
    pin8 text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_mayat_kulache_nav_kami_karne_temp (
    application_id bigint,
    ccode text,
    mayat_death_date date,
    mayat_khatedar_name text,
    mut_type integer
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_mayatache_nav_kami_karne (
    application_id bigint,
    ccode text,
    mayat_death_date date,
    mayat_khatedar_name text,
    mut_type integer
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_mayatache_nav_kami_karne_survey (
    application_id bigint,
    mut_type integer,
    pin text,
    pin1 text,
    pin2 text,
    pin3 text,
    pin4 text,
    pin5 text,
    pin6 text,
    pin7 text,
    pin8 text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_mayatache_nav_kami_karne_survey_temp (
    application_id bigint,
    mut_type integer,
    pin text,
    pin1 text,
    pin2 text,
    pin3 text,
    pin4 text,
    pin5 text,
    pin6 text,
    pin7 text,
    pin8 text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_mayatache_nav_kami_karne_temp (
    application_id bigint,
    ccode text,
    mayat_death_date date,
    mayat_khatedar_name text,
    mut_type integer
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_mrutyupatra_vyavsthapatra (
    application_id bigint,
    ccode text,
    mayat_death_date date,
    mayat_khatedar_name text,
    mrutyupatra_date date,
    mut_type integer
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_mrutyupatra_vyavsthapatra_survey (
    application_id bigint,
    mut_type integer,
    pin text,
    pin1 text,
    pin2 text,
    pin3 text,
    pin4 text,
    pin5 text,
    pin6 text,
    pin7 text,
    pin8 text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_mrutyupatra_vyavsthapatra_waras (
    application_id bigint,
    waras_id bigint,
    apak_fname text,
    apak_lname text,
    apak_mname text,
    apak_topanname text,
    waras_ageyears integer,
    waras_fname text,
    waras_lname text,
    waras_mname text,
    waras_topanname text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_mrutyupatra_vyavsthapatra_waras_survey (
    application_id bigint,
    waras_id bigint,
    percentage text,
    pin text,
    pin1 text,
    pin2 text,
    pin3 text,
    pin4 text,
    pin5 text,
    pin6 text,
    pin7 text,
    pin8 text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_users (
    username text PRIMARY KEY,
    password text,
    roleid text,
    refkey text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_vishvastanche_nave_badlne (
    application_id bigint,
    adesh_date date,
    adesh_no text,
    application_date date,
    ccode text,
    district_code text,
    file_path text,
    khata_no text,
    khatedar_fname text,
    khatedar_lname text,
    khatedar_mname text,
    khatedar_tname text,
    mut_type integer,
    taluka_code text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_vishvastanche_nave_badlne_survey (
    application_id bigint,
    ccode text,
    district_code text,
    mut_type integer,
    pin text,
    pin1 text,
    pin2 text,
    pin3 text,
    pin4 text,
    pin5 text,
    pin6 text,
    pin7 text,
    pin8 text,
    taluka_code text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_vishvastanche_nave_badlne_survey_temp (
    application_id bigint,
    ccode text,
    district_code text,
    mut_type integer,
    pin text,
    pin1 text,
    pin2 text,
    pin3 text,
    pin4 text,
    pin5 text,
    pin6 text,
    pin7 text,
    pin8 text,
    taluka_code text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_vishvastanche_nave_badlne_temp (
    application_id bigint,
    adesh_date date,
    adesh_no text,
    application_date date,
    ccode text,
    district_code text,
    file_path text,
    khata_no text,
    khatedar_fname text,
    khatedar_lname text,
    khatedar_mname text,
    khatedar_tname text,
    mut_type integer,
    taluka_code text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_vishwabuyer (
    application_id bigint,
    buyer_fname text,
    buyer_fname_en text,
    buyer_id integer,
    buyer_lname text,
    buyer_lname_en text,
    buyer_mname text,
    buyer_mname_en text,
    buyer_tname text,
    buyer_tname_en text,
    ccode text,
    district_code text,
    taluka_code text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_vishwabuyer_temp (
    application_id bigint,
    buyer_fname text,
    buyer_fname_en text,
    buyer_id integer,
    buyer_lname text,
    buyer_lname_en text,
    buyer_mname text,
    buyer_mname_en text,
    buyer_tname text,
    buyer_tname_en text,
    ccode text,  -- used by a sibling table of the same family
    district_code text,  -- used by a sibling table of the same family
    taluka_code text  -- used by a sibling table of the same family
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_waras (
    application_id bigint,
    waras_id bigint,
    ccode text,
    khata_no text,
    latefee text,
    mayat_date date,
    mayat_fname text,
    mayat_fullname text,
    mayat_fullname_sp text,
    mayat_lname text,
    mayat_mname text,
    mayat_topanname text,
    mut_type integer,
    numeric_pin integer,
    pin text,
    pin1 text,
    pin2 text,
    pin3 text,
    pin4 text,
    pin5 text,
    pin6 text,
    pin7 text,
    pin8 text,
    remarks text,
    survey text,
    usrno integer,
    waras_tharav_kra text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_waras_details (
    waras_id bigint,
    addresseline1 text,
    addresseline2 text,
    adharno text,
    apak_fname text,
    apak_lname text,
    apak_mname text,
    apak_topanname text,
    ccode text,
    dist_name text,
    mobileno text,
    pincode text,
    relationwith_mayat text,
    relationwith_mayat1 text,
    relg_id integer,
    relg_name text,
    state_name text,
    tal_name text,
    usrno integer,
    villg_name text,
    waras_agemonths integer,
    waras_ageyears integer,
    waras_dob date,
    waras_fname text,
    waras_fname_en text,
    waras_lname text,
    waras_lname_en text,
    waras_mname text,
    waras_mname_en text,
    waras_topanname text,
    waras_topanname_en text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_waras_details_draft (
    waras_id bigint,
    addresseline1 text,
    addresseline2 text,
    adharno text,
    apak_fname text,
    apak_lname text,
    apak_mname text,
    apak_topanname text,
    ccode text,
    dist_name text,
    mobileno text,
    pincode text,
    relationwith_mayat text,
    relationwith_mayat1 text,
    relg_id integer,
    relg_name text,
    state_name text,
    tal_name text,
    usrno integer,
    villg_name text,
    waras_agemonths integer,
    waras_ageyears integer,
    waras_dob date,
    waras_fname text,
    waras_fname_en text,
    waras_lname text,
    waras_lname_en text,
    waras_mname text,
    waras_mname_en text,
    waras_topanname text,
    waras_topanname_en text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_waras_draft (
    application_id bigint,
    waras_id bigint,
    ccode text,
    khata_no text,
    latefee text,
    mayat_date date,
    mayat_fname text,
    mayat_fullname text,
    mayat_fullname_sp text,
    mayat_lname text,
    mayat_mname text,
    mayat_topanname text,
    mut_type integer,
    numeric_pin integer,
    pin text,
    pin1 text,
    pin2 text,
    pin3 text,
    pin4 text,
    pin5 text,
    pin6 text,
    pin7 text,
    pin8 text,
    remarks text,
    survey text,
    usrno integer,
    waras_tharav_kra text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_waras_kul (
    application_id bigint,
    waras_id bigint,  -- used by a sibling table of the same family
    waras_kul_id bigint,
    ccode text,
    khata_no text,
    latefee text,
    mayat_date date,
    mayat_fname text,
    mayat_fullname text,
    mayat_fullname_sp text,
    mayat_lname text,
    mayat_mname text,
    mayat_topanname text,
    mut_type integer,
    numeric_pin integer,
    pin text,
    pin1 text,
    pin2 text,
    pin3 text,
    pin4 text,
    pin5 text,
    pin6 text,
    pin7 text,
    pin8 text,
    remarks text,
    survey text,
    usrno integer,
    waras_tharav_kra text  -- used by a sibling table of the same family
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_waras_kul_details (
    waras_kul_id bigint,
    addresseline1 text,
    addresseline2 text,
    adharno text,
    apak_fname text,
    apak_lname text,
    apak_mname text,
    apak_topanname text,
    ccode text,
    dist_name text,
    mobileno text,
    pincode text,
    relationwith_mayat text,
    relationwith_mayat1 text,
    relg_id integer,
    relg_name text,
    state_name text,
    tal_name text,
    usrno integer,
    villg_name text,
    waras_kul_agemonths integer,
    waras_kul_ageyears integer,
    waras_kul_dob date,
    waras_kul_fname text,
    waras_kul_fname_en text,
    waras_kul_lname text,
    waras_kul_lname_en text,
    waras_kul_mname text,
    waras_kul_mname_en text,
    waras_kul_topanname text,
    waras_kul_topanname_en text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_waras_kul_details_draft (
    waras_kul_id bigint,
    addresseline1 text,
    addresseline2 text,
    adharno text,
    apak_fname text,
    apak_lname text,
    apak_mname text,
    apak_topanname text,
    ccode text,  -- used by a sibling table of the same family
    dist_name text,
    mobileno text,
    pincode text,
    relationwith_mayat text,
    relationwith_mayat1 text,
    relg_id integer,
    relg_name text,
    state_name text,
    tal_name text,
    usrno integer,
    villg_name text,
    waras_kul_agemonths integer,
    waras_kul_ageyears integer,
    waras_kul_dob date,
    waras_kul_fname text,
    waras_kul_fname_en text,
    waras_kul_lname text,
    waras_kul_lname_en text,
    waras_kul_mname text,
    waras_kul_mname_en text,
    waras_kul_topanname text,
    waras_kul_topanname_en text
);
CREATE TABLE IF NOT EXISTS mhror_pde.pde_waras_kul_draft (
    application_id bigint,
    waras_id bigint,
    waras_kul_id bigint,
    ccode text,
    khata_no text,
    latefee text,  -- used by a sibling table of the same family
    mayat_date date,
    mayat_fname text,
    mayat_fullname text,
    mayat_fullname_sp text,
    mayat_lname text,
    mayat_mname text,
    mayat_topanname text,
    mut_type integer,
    numeric_pin integer,
    pin text,
    pin1 text,
    pin2 text,
    pin3 text,
    pin4 text,
    pin5 text,
    pin6 text,
    pin7 text,
    pin8 text,
    remarks text,
    survey text,
    usrno integer,
    waras_tharav_kra text  -- used by a sibling table of the same family
);
CREATE TABLE IF NOT EXISTS rcis_uni.m_district_census (
    district_code text,
    district_name text,
    jdrcode text
);
CREATE TABLE IF NOT EXISTS rcis_uni.m_taluka_census (
    district_code text,
    taluka_code text,
    taluka_name text
);
CREATE TABLE IF NOT EXISTS rcis_uni.m_village_census (
    ccode text,
    district_code text,
    taluka_code text,
    village_name text
);
CREATE TABLE IF NOT EXISTS rcis_uni.sromaster (
    jdrcode text,
    srocode text,
    sromname text
);
-- id generator for funReturnApplnId(): SELECT nextval('mhror_pde.pde_application_id_seq')
CREATE SEQUENCE IF NOT EXISTS mhror_pde.pde_application_id_seq START 100000000001;
